using System;

namespace CalbeVan
{
	/// <summary>
	///		Summary description for ResultCodeBase.
	/// </summary>
	public class ResultCodeBase
	{
		/// <summary>
		/// Instances are immutable; each constructor sets a subset of these fields and leaves the
		/// rest at their defaults (None and null).
		/// </summary>
		private readonly AnnotationTypeEnum InternalAnnotations;
		private readonly int InternalResultCode;
		private readonly string InternalResultMessage;

		/// <summary></summary>
		public ResultCodeBase(int resultcode)
		{
			this.InternalResultCode = resultcode;
		}

		/// <summary></summary>
		public ResultCodeBase(int resultcode, AnnotationTypeEnum annotations)
		{
			this.InternalResultCode = resultcode;
			this.InternalAnnotations = annotations;
		}

		/// <summary></summary>
		public ResultCodeBase(int resultcode, string message)
		{
			this.InternalResultCode = resultcode;
			this.InternalResultMessage = message;
		}

		/// <summary></summary>
		public ResultCodeBase(int resultcode, AnnotationTypeEnum annotations, string message)
		{
			this.InternalResultCode = resultcode;
			this.InternalAnnotations = annotations;
			this.InternalResultMessage = message;
		}

		/// <summary></summary>
		[Flags]
		public enum AnnotationTypeEnum
		{
			/// <summary></summary>
			None = 0,
			/// <summary></summary>
			ForEndUserDisplay = 0x001,
			/// <summary></summary>
			Retryable = 0x002,
			/// <summary></summary>
			Denied = 0x004,
			/// <summary></summary>
			MustContactBank = 0x008,
			/// <summary></summary>
			ConfigurationsDoNotMatch = 0x010
		}

		/// <summary></summary>
		public int ResultCode
		{
			get { return this.InternalResultCode; }
		}

		/// <summary></summary>
		public string ResultMessage
		{
			get { return this.InternalResultMessage; }
		}

		/// <summary></summary>
		public AnnotationTypeEnum Annotations
		{
			get { return this.InternalAnnotations; }
		}

		/// <summary>
		/// Equality by numeric code only, so a code built from an unknown number still matches the
		/// predefined instance with the same number; null equals only null.
		/// </summary>
		public static bool operator ==(ResultCodeBase a, ResultCodeBase b)
		{
			if ((object)a == null || (object)b == null)
				return (object)a == (object)b;
			return a.InternalResultCode == b.InternalResultCode;
		}
		
		public static bool operator !=(ResultCodeBase a, ResultCodeBase b)
		{
			return !(a == b);
		}
		
		/// <summary>
		/// Equals and GetHashCode keep reference semantics, so == and Equals can disagree: two
		/// distinct instances with code 100 are == but not Equals, and they hash apart in
		/// collections.
		/// </summary>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
