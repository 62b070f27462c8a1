/*
 * Holds the client settings for the service connection: web service URI, user name, password,
 * timeout, and an optional proxy address with proxy credentials. Current asks ConfigurationManager
 * for the "coposClient" section and casts the result. LoadFromXml fills the public fields from
 * attributes of the section node and of its optional "proxy" child. It uses two GetAttribute
 * overloads that turn absent or unparsable values into null or 0 instead of throwing.
 */
using System;
using System.Xml;
using System.Configuration;

namespace CalbeVan
{
	/// <summary>
	/// コポスクライアントの設定を取得するクラス。
	/// </summary>
	public class CoposClientConfiguration
	{
		/// <summary>
		/// コポスクライアントの設定を取得する。
		/// </summary>
		public static CoposClientConfiguration Current
		{
			get
			{
				// The "as" cast yields null, not an exception, when the section is absent or was
				// built as another type, so callers must check for null.
				return ConfigurationManager.GetSection("coposClient") as CoposClientConfiguration;
			}
		}

		/// <summary>
		/// コポスのWEBサービスURI。
		/// </summary>
		public string CoposWebServiceUri;

		/// <summary>
		/// コポスのユーザ名。
		/// </summary>
		public string CoposUsername;

		/// <summary>
		/// コポスのパスワード。
		/// </summary>
		public string CoposPassword;

		/// <summary>
		/// タイムアウト時間（秒）。
		/// </summary>
		public int TimeoutSeconds;

		/// <summary>
		/// プロキシのクレデンシャル情報のユーザ名。
		/// </summary>
		public string ProxyCredentialsUsername;

		/// <summary>
		/// プロキシのクレデンシャル情報のパスワード。
		/// </summary>
		public string ProxyCredentialsPassword;

		/// <summary>
		/// プロキシのクレデンシャル情報のドメイン。
		/// </summary>
		public string ProxyCredentialsDomain;

		/// <summary>
		/// プロキシのアドレス。
		/// </summary>
		public string ProxyAddress;

		/// <summary>
		/// 現在の情報で初期化する。
		/// </summary>
		/// <param name="node"></param>
		public void LoadFromXml(XmlNode node)
		{
			if (node == null)
			{
				// A null node leaves every field at its default: strings null and timeout 0.
				return;
			}

			GetAttribute(out this.CoposWebServiceUri, node.Attributes["coposWebServiceUri"]);
			GetAttribute(out this.CoposUsername, node.Attributes["coposUsername"]);
			GetAttribute(out this.CoposPassword, node.Attributes["coposPassword"]);
			GetAttribute(out this.TimeoutSeconds, node.Attributes["timeoutSeconds"]);

			// The proxy child is optional; when it is missing, the four proxy fields keep their
			// earlier values, which are null on a new instance.
			XmlNode proxy = node.SelectSingleNode("proxy");

			if (proxy != null)
			{
				GetAttribute(out this.ProxyAddress, proxy.Attributes["address"]);
				GetAttribute(out this.ProxyCredentialsUsername, proxy.Attributes["credentialsUsername"]);
				GetAttribute(out this.ProxyCredentialsPassword, proxy.Attributes["credentialsPassword"]);
				GetAttribute(out this.ProxyCredentialsDomain, proxy.Attributes["credentialsDomain"]);
			}
		}

		private static void GetAttribute(out string result, XmlAttribute attribute)
		{
			if (attribute == null)
			{
				result = null;
				return;
			}

			result = attribute.Value;
		}

		private static void GetAttribute(out int result, XmlAttribute attribute)
		{
			if (attribute == null || attribute.Value == null)
			{
				result = 0;
				return;
			}

			try
			{
				// int.Parse uses the current culture: "30" gives 30, while "", "abc" or
				// "99999999999" land in the catches below and give 0.
				result = int.Parse(attribute.Value);
			}
			catch (FormatException)
			{
				result = 0;
			}
			catch (OverflowException)
			{
				result = 0;
			}
		}
	}
}
