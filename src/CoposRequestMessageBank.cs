/*
 * Bank-type request message that adds an 8-digit bank code, an account number of up to 10 digits
 * and an owner name of up to 27 limited characters to the base request, with the currency fixed to
 * EUR. Each setter normalises its input and throws ArgumentException when the result breaks the
 * format, while blank input clears the value to null. CheckValidity runs the base check,
 * re-applies the setters and throws CoposException when any bank field is null. ToNameValuePairs
 * adds the stored values to the base's pairs under bankcode, account and cname.
 */
using System;
using System.Security.Cryptography;
using System.Collections;
using System.Text.RegularExpressions;

namespace CalbeVan
{
	/// <summary>
	/// コポスの銀行系リクエスト電文。
	/// </summary>
	public class CoposRequestMessageBank : CoposRequestMessageBase
	{
		private string InternalBankCode;
		private string InternalBankAccountCode;
		private string InternalBankAccountOwnerName;

		// --------------------------------------------------
		// プロパティ
		// --------------------------------------------------
		/// <summary>
		/// ISO-4217準拠（"EUR"のみ有効）。
		/// </summary>
		public override Iso4277CurrencyCodeEnum CurrencyCode
		{
			get
			{
				// Every read also writes EUR into the base property, so the base's stored value is
				// EUR after this getter runs.
				base.CurrencyCode = Iso4277CurrencyCodeEnum.EUR; // EURしか使えないため、固定
				return Iso4277CurrencyCodeEnum.EUR;
			}
			set
			{
				// EURしか使えないため、固定
				if (value != Iso4277CurrencyCodeEnum.EUR)
				{
					// Any other value, Unknown included, is rejected here rather than stored.
					throw new ApplicationException(string.Format("The currency code can be {0} only.", Iso4277CurrencyCodeEnum.EUR));
				}
				base.CurrencyCode = Iso4277CurrencyCodeEnum.EUR;
			}
		}

		/// <summary>
		/// 金融機関番号（半角８文字の数値文字列）。
		/// </summary>
		public string BankCode
		{
			get
			{
				return this.InternalBankCode;
			}
			set
			{
				// Null, empty or whitespace-only input clears the field instead of throwing;
				// CheckValidity later reports it as missing.
				if (value == null || value.Trim().Length <= 0)
				{
					this.InternalBankCode = null;
					return;
				}

				// All spaces are removed, not just those at the ends, so " 1234 5678" becomes
				// "12345678" and passes the length check.
				string newValue = value.Replace(" ", "").Trim(); // 指定が無ければスペースは削っとく

				// The length must be exactly 8 after space removal: 7 or 9 digits throw.
				if (newValue.Length != 8)
				{
					throw new ArgumentException(string.Format("The bank code '{0}' must be 8 characters.", value), "BankCode");
				}

				// 半角数値のみかどうかチェック
				Match nonNumericMatch = Regex.Match(newValue, @"[^0-9]");

				// A successful match means at least one character outside 0-9 was found, for
				// example the "A" in "1234567A".
				if (nonNumericMatch != null && nonNumericMatch.Success)
				{
					throw new ArgumentException(string.Format("The bank code '{0}' must be 8 characters and can only contain numbers.", value), "BankCode");
				}

				this.InternalBankCode = newValue;
			}
		}

		/// <summary>
		/// 銀行口座番号（半角１０文字の数値文字列）。
		/// </summary>
		public string BankAccountCode
		{
			get
			{
				return this.InternalBankAccountCode;
			}
			set
			{
				if (value == null || value.Trim().Length <= 0)
				{
					this.InternalBankAccountCode = null;
					return;
				}

				string newValue = value.Replace(" ", "").Trim(); // 指定が無ければスペースは削っとく

				// There is no minimum length, so "123" is accepted.
				if (newValue.Length > 10)
				{
					throw new ArgumentException(string.Format("The bank account code '{0}' must be 10 characters or less.", value), "BankAccountCode");
				}

				// 半角数値のみかどうかチェック
				Match nonNumericMatch = Regex.Match(newValue, @"[^0-9]");

				if (nonNumericMatch != null && nonNumericMatch.Success)
				{
					throw new ArgumentException(string.Format("The bank account code '{0}' must be 10 characters or less and can only contain numbers.", value), "BankAccountCode");
				}

				this.InternalBankAccountCode = newValue;
			}
		}

		/// <summary>
		/// 銀行口座所有者名<br />
		/// （半角２７文字の文字列。ただし、使用文字には制限あり。<br />
		/// 「a-z ä ö ü ß A-Z Ä Ö Ü 0-9 . , _ + −」のみ利用可とする。）
		/// </summary>
		public string BankAccountOwnerName
		{
			get
			{
				return this.InternalBankAccountOwnerName;
			}
			set
			{
				// 自動で特殊文字を変換
				if (value == null || value.Trim().Length <= 0)
				{
					this.InternalBankAccountOwnerName = null;
					return;
				}

				string newValue = value;
				// Umlauts and ß are expanded before validation and the length check, so "Müller"
				// is stored as "Mueller" (7 characters), and the expansion can push a name that
				// was within the limit past 27.
				newValue = newValue.Replace("ä", "ae");
				newValue = newValue.Replace("ö", "oe");
				newValue = newValue.Replace("ü", "ue");
				newValue = newValue.Replace("Ä", "Ae");
				newValue = newValue.Replace("Ö", "Oe");
				newValue = newValue.Replace("Ü", "Ue");
				newValue = newValue.Replace("ß", "ss");

				// 使用可能な文字のみかどうかチェック
				Match invalidCharactersMatch = Regex.Match(newValue, @"[^a-zäöüßA-ZÄÖÜ0-9\., _\+\-]");

				// Letters, digits, period, comma, space, underscore, plus and hyphen pass; a
				// character such as "&" or "é" throws, and the message shows the converted text.
				if (invalidCharactersMatch != null && invalidCharactersMatch.Success)
				{
					throw new ArgumentException(string.Format("The bank account owner name '{0}' contains invalid characters. Only the following characters are allowed: \"a-zäöüßA-ZÄÖÜ0-9., _+-\".", newValue), "BankAccountOwnerName");
				}

				// The length is measured before the trim below, so leading and trailing spaces
				// count toward the 27.
				if (newValue.Length > 27)
				{
					throw new ArgumentException(string.Format("The bank account owner name '{0}' must be 27 characters or less.", newValue), "BankAccountOwnerName");
				}

				this.InternalBankAccountOwnerName = newValue.Trim();
			}
		}

		/// <summary>
		/// Namevaluepairs型に変換したハッシュを返す。
		/// </summary>
		public override Hashtable ToNameValuePairs()
		{
			// Values are read from the backing fields without running any checks here; unset
			// fields go in as null unless CheckValidity has been called first.
			Hashtable ht = base.ToNameValuePairs();
			ht["bankcode"] = this.RawBankCode;
			ht["account"] = this.RawBankAccountCode;
			ht["cname"] = this.RawBankAccountOwnerName;
			return ht;
		}

		/// <summary>
		/// 指定の情報に漏れが無いかどうかチェック。
		/// </summary>
		protected override void CheckValidity()
		{
			// チェック前に正しいプロパティを持ってくる
			base.CheckValidity();
			// Each self-assignment re-runs the setter on the stored value, which was already
			// normalised, so it passes again unchanged.
			this.BankCode = this.BankCode;
			this.BankAccountCode = this.BankAccountCode;
			this.BankAccountOwnerName = this.BankAccountOwnerName;

			// A single missing field is enough to throw, and the error is a CoposException rather
			// than an ArgumentException.
			if (this.BankCode == null || this.BankAccountCode == null || this.BankAccountOwnerName == null)
			{
				throw new CoposException("Some bank information is missing. You must provide all bank information.");
			}

		}

		/// <summary>
		/// 事前チェックを一切無視したBankCode。
		/// </summary>
		private string RawBankCode
		{
			get
			{
				// Returns the backing field directly; ToNameValuePairs reads the values through
				// these Raw properties.
				return this.InternalBankCode;
			}
		}

		/// <summary>
		/// 事前チェックを一切無視したBankAccountCode。
		/// </summary>
		private string RawBankAccountCode
		{
			get
			{
				return this.InternalBankAccountCode;
			}
		}

		/// <summary>
		/// 事前チェックを一切無視したBankAccountOwnerName。
		/// </summary>
		private string RawBankAccountOwnerName
		{
			get
			{
				return this.InternalBankAccountOwnerName;
			}
		}
	}
}
