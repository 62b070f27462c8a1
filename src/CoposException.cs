/*
 * Exception for service errors that can carry the CoposResponseMessageBase describing the error,
 * read through ResponseMessage. Constructors that take no response message leave it null,
 * including the plain deserialization constructor, so readers of ResponseMessage must check for
 * null.
 */
using System;
using System.Runtime.Serialization;

namespace CalbeVan
{
	/// <summary>
	/// コポスのエラーに付加情報を付けた例外。
	/// </summary>
	public class CoposException : ApplicationException
	{
		/// <summary>
		/// CoposExceptionクラスの新しいインスタンスを初期化する。
		/// </summary>
		public CoposException() { }

		/// <summary>
		/// CoposExceptionクラスの新しいインスタンスを初期化する。
		/// </summary>
		public CoposException(string message) : base(message) { }

		/// <summary>
		/// シリアライズされたデータをデシリアライズして
		/// CoposExceptionクラスの新しいインスタンスを初期化する。
		/// </summary>
		public CoposException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// コポスのエラーが届いた際、CoposResponseMessageBase型で格納し
		/// CoposExceptionクラスの新しいインスタンスを初期化する。
		/// </summary>
		public CoposException(CoposResponseMessageBase rm)
		{
			// No message is passed to the base, so Message is the default ApplicationException
			// text.
			this.InternalResponseMessage = rm;
		}

		/// <summary>
		/// 入力された文字列と共に。
		/// コポスのエラーが届いた際、CoposResponseMessageBase型で格納し
		/// CoposExceptionクラスの新しいインスタンスを初期化する。
		/// </summary>
		public CoposException(CoposResponseMessageBase rm, string message) : base(message)
		{
			this.InternalResponseMessage = rm;
		}

		/// <summary>
		/// コポスのエラーが届いた際、CoposResponseMessageBase型で格納し<br />
		/// さらにシリアライズされたデータをデシリアライズして
		/// CoposExceptionクラスの新しいインスタンスを初期化する。
		/// </summary>
		public CoposException(CoposResponseMessageBase rm, SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.InternalResponseMessage = rm;
		}

		/// <summary>
		/// Assigned only in constructors, and ResponseMessage has no setter, so the attached
		/// response cannot change after the exception is created.
		/// </summary>
		private CoposResponseMessageBase InternalResponseMessage;

		/// <summary>
		/// CoposResponseMessageBase型で格納したコポスのエラー情報。
		/// </summary>
		public CoposResponseMessageBase ResponseMessage
		{
			get
			{
				return this.InternalResponseMessage;
			}
		}
	}
}
