/*
 * Configuration section handler that builds a new CoposClientConfiguration on each call and fills
 * it from the section node through LoadFromXml, ignoring parent and context.
 */
using System.Xml;
using System.Configuration;

namespace CalbeVan
{
	/// <summary>
	/// コポスクライアントの設定を読み込むハンドラ。
	/// </summary>
	public class CoposClientConfigurationSectionHandler : IConfigurationSectionHandler
	{
		/// <summary>
		/// 現在の情報で初期化する。
		/// </summary>
		public object Create(object parent, object configContext, XmlNode section)
		{
			CoposClientConfiguration configuration = new CoposClientConfiguration();
			configuration.LoadFromXml(section);
			return configuration;
		}
	}
}
