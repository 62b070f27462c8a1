namespace CalbeVan
{
	/// <summary>
	/// ISO-4217コード。
	/// </summary>
	public enum Iso4277CurrencyCodeEnum
	{
		/// <summary>
		/// （未設定）。
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// A.E.ディルハム。
		/// </summary>
		AED,
		/// <summary>
		/// アフガニー。
		/// </summary>
		AFA,
		/// <summary>
		/// アルバニアレク。
		/// </summary>
		ALL,
		/// <summary>
		/// アルメニア・ドラム。
		/// </summary>
		AMD,
		/// <summary>
		/// オランダ・アンティル・ギルダー。
		/// </summary>
		ANG,
		/// <summary>
		/// アンゴラ・クワンザ。
		/// </summary>
		AOA,
		/// <summary>
		/// アルゼンチン・ペソ。
		/// </summary>
		ARS,
		/// <summary>
		/// オーストラリア・ドル。
		/// </summary>
		AUD,
		/// <summary>
		/// アルバ・フロリン。
		/// </summary>
		AWG,
		/// <summary>
		/// アゼルバイジャン・マナト。
		/// </summary>
		AZM,
		/// <summary>
		/// ボスニア兌換マルク。
		/// </summary>
		BAM,
		/// <summary>
		/// バルバドス・ドル。
		/// </summary>
		BBD,
		/// <summary>
		/// バングラデシュ・タカ。
		/// </summary>
		BDT,
		/// <summary>
		/// ブルガリア・レフ≪ハードカレンシー≫。
		/// </summary>
		BGN,
		/// <summary>
		/// バーレーン・ディナール。
		/// </summary>
		BHD,
		/// <summary>
		/// ブルンジ・フラン。
		/// </summary>
		BIF,
		/// <summary>
		/// バミューダ・ドル。
		/// </summary>
		BMD,
		/// <summary>
		/// ブルネイ・ドル。
		/// </summary>
		BND,
		/// <summary>
		/// ボリビアーノ。
		/// </summary>
		BOB,
		/// <summary>
		/// ブラジル・レアル。
		/// </summary>
		BRL,
		/// <summary>
		/// バハマ・ドル。
		/// </summary>
		BSD,
		/// <summary>
		/// ブータン・ニュルタム。
		/// </summary>
		BTN,
		/// <summary>
		/// ボツワナ・プラ。
		/// </summary>
		BWP,
		/// <summary>
		/// ベラルーシ・ルーブル≪ハードカレンシー≫。
		/// </summary>
		BYR,
		/// <summary>
		/// ベリーズ・ドル。
		/// </summary>
		BZD,
		/// <summary>
		/// カナダ・ドル。
		/// </summary>
		CAD,
		/// <summary>
		/// コンゴー・フラン。
		/// </summary>
		CDF,
		/// <summary>
		/// スイス・フラン＜リヒテンシュタイン＞。
		/// </summary>
		CHF,
		/// <summary>
		/// チリ・ペソ。
		/// </summary>
		CLP,
		/// <summary>
		/// 中国・元。
		/// </summary>
		CNY,
		/// <summary>
		/// コロンビア・ペソ。
		/// </summary>
		COP,
		/// <summary>
		/// コスタリカ・コロン。
		/// </summary>
		CRC,
		/// <summary>
		/// セルビア・ディナール≪ハードカレンシー≫。
		/// </summary>
		CSD,
		/// <summary>
		/// キューバ・ペソ。
		/// </summary>
		CUP,
		/// <summary>
		/// カーボベルデ・エスクード。
		/// </summary>
		CVE,
		/// <summary>
		/// キプロス・ポンド≪ハードカレンシー≫（※注：ユーロ導入時に廃止）。
		/// </summary>
		CYP,
		/// <summary>
		/// チェコ・コルナ≪ハードカレンシー≫。
		/// </summary>
		CZK,
		/// <summary>
		/// ジブチ・フラン。
		/// </summary>
		DJF,
		/// <summary>
		/// デンマーク・クローネ。
		/// </summary>
		DKK,
		/// <summary>
		/// ドミニカ・ペソ。
		/// </summary>
		DOP,
		/// <summary>
		/// アルジェリア・ディナール。
		/// </summary>
		DZD,
		/// <summary>
		/// エストニア・クルーン≪ハードカレンシー≫。
		/// </summary>
		EEK,
		/// <summary>
		/// エジプト・ポンド。
		/// </summary>
		EGP,
		/// <summary>
		/// エリトリア・ナクファ。
		/// </summary>
		ERN,
		/// <summary>
		/// エチオピア・ブル。
		/// </summary>
		ETB,
		/// <summary>
		/// ユーロ。ユーロ参加国（フランス、ドイツ、等）。
		/// </summary>
		EUR,
		/// <summary>
		/// フィジー・ドル。
		/// </summary>
		FJD,
		/// <summary>
		/// フォークランド諸島・ポンド。
		/// </summary>
		FKP,
		/// <summary>
		/// 英国・ポンド。
		/// </summary>
		GBP,
		/// <summary>
		/// グルジア・ラリ。
		/// </summary>
		GEL,
		/// <summary>
		/// ガーンジー・ポンド。
		/// </summary>
		GGP,
		/// <summary>
		/// ガーナ・セディ。
		/// </summary>
		GHC,
		/// <summary>
		/// ジブラルタル・ポンド。
		/// </summary>
		GIP,
		/// <summary>
		/// ガンビア・ダラシ。
		/// </summary>
		GMD,
		/// <summary>
		/// ギニア・フラン。
		/// </summary>
		GNF,
		/// <summary>
		/// グァテマラ・ケツァル。
		/// </summary>
		GTQ,
		/// <summary>
		/// ガイアナ・ドル。
		/// </summary>
		GYD,
		/// <summary>
		/// 香港ドル。
		/// </summary>
		HKD,
		/// <summary>
		/// ホンジュラス・レンピラ。
		/// </summary>
		HNL,
		/// <summary>
		/// クロアチア・クーナ≪ハードカレンシー≫。
		/// </summary>
		HRK,
		/// <summary>
		/// ハイチ・グールド。
		/// </summary>
		HTG,
		/// <summary>
		/// ハンガリー・フォリント≪ハードカレンシー≫。
		/// </summary>
		HUF,
		/// <summary>
		///  インドネシア・ルピア。
		/// </summary>
		IDR,
		/// <summary>
		/// イスラエル新シュケル。
		/// </summary>
		ILS,
		/// <summary>
		/// マン島・ポンド＜マン島＞。
		/// </summary>
		IMP,
		/// <summary>
		/// インド・ルピー。
		/// </summary>
		INR,
		/// <summary>
		/// イラク・ディナール。
		/// </summary>
		IQD,
		/// <summary>
		/// イラン・リアル。
		/// </summary>
		IRR,
		/// <summary>
		/// アイスランド・クローナ≪ハードカレンシー≫。
		/// </summary>
		ISK,
		/// <summary>
		/// ジャージー・ポンド＜ジャージー島＞。
		/// </summary>
		JEP,
		/// <summary>
		/// ジャマイカ・ドル。
		/// </summary>
		JMD,
		/// <summary>
		/// ヨルダン・ディナール。
		/// </summary>
		JOD,
		/// <summary>
		/// 日本・円。
		/// </summary>
		JPY,
		/// <summary>
		/// ケニア・シリング。
		/// </summary>
		KES,
		/// <summary>
		/// キルギス・ソム。
		/// </summary>
		KGS,
		/// <summary>
		/// カンボジア・リエル。
		/// </summary>
		KHR,
		/// <summary>
		/// コモロ・フラン。
		/// </summary>
		KMF,
		/// <summary>
		/// 北朝鮮・ウォン。
		/// </summary>
		KPW,
		/// <summary>
		/// 韓国・ウォン。
		/// </summary>
		KRW,
		/// <summary>
		/// クェート・ディナール。
		/// </summary>
		KWD,
		/// <summary>
		/// ケイマン諸島・ドル。
		/// </summary>
		KYD,
		/// <summary>
		/// カザフ・テンゲ。
		/// </summary>
		KZT,
		/// <summary>
		/// ラオス・キープ。
		/// </summary>
		LAK,
		/// <summary>
		/// レバノン・ポンド。
		/// </summary>
		LBP,
		/// <summary>
		/// スリランカ・ルピー。
		/// </summary>
		LKR,
		/// <summary>
		/// リベリア・ドル。
		/// </summary>
		LRD,
		/// <summary>
		/// レソト・ロティ。
		/// </summary>
		LSL,
		/// <summary>
		/// （旧）リトアニア・リタス≪ハードカレンシー≫（※注：ユーロ導入時に廃止）。
		/// </summary>
		LTL,
		/// <summary>
		/// ラトビア・ラッツ≪ハードカレンシー≫。
		/// </summary>
		LVL,
		/// <summary>
		/// リビア・ディナール。
		/// </summary>
		LYD,
		/// <summary>
		/// モロッコ・ディルハム。
		/// </summary>
		MAD,
		/// <summary>
		/// モルドバ・リュ。
		/// </summary>
		MDL,
		/// <summary>
		/// マダガスカル・アリアリ。
		/// </summary>
		MGA,
		/// <summary>
		/// マケドニア・ディナール。
		/// </summary>
		MKD,
		/// <summary>
		/// ミャンマー・チャット。
		/// </summary>
		MMK,
		/// <summary>
		/// モンゴル・トゥグルグ。
		/// </summary>
		MNT,
		/// <summary>
		/// マカオ・パタカ。
		/// </summary>
		MOP,
		/// <summary>
		/// モーリタニア・ウギア。
		/// </summary>
		MRO,
		/// <summary>
		/// （旧）マルタ・リラ≪ハードカレンシー≫（※注：ユーロ導入時に廃止）。
		/// </summary>
		MTL,
		/// <summary>
		/// モーリシャス・ルピー。
		/// </summary>
		MUR,
		/// <summary>
		/// モルディブ・ルフィヤー。
		/// </summary>
		MVR,
		/// <summary>
		/// マラウィ・クワチャ。
		/// </summary>
		MWK,
		/// <summary>
		/// メキシコ・ペソ≪ハードカレンシー≫。
		/// </summary>
		MXN,
		/// <summary>
		/// マレーシア・リンギット。
		/// </summary>
		MYR,
		/// <summary>
		/// モザンビク・メティカル。
		/// </summary>
		MZM,
		/// <summary>
		/// ナミビア・ドル。
		/// </summary>
		NAD,
		/// <summary>
		/// ナイジェリア・ナイラ。
		/// </summary>
		NGN,
		/// <summary>
		/// ニカラグア・コルドバ。
		/// </summary>
		NIO,
		/// <summary>
		/// ノルウェー・クローネ。
		/// </summary>
		NOK,
		/// <summary>
		/// ネパール・ルピー。
		/// </summary>
		NPR,
		/// <summary>
		/// ニュージーランド・ドル。
		/// </summary>
		NZD,
		/// <summary>
		/// オマーン・リアル。
		/// </summary>
		OMR,
		/// <summary>
		/// パナマ・バルボア。
		/// </summary>
		PAB,
		/// <summary>
		/// ペルー・新ソル。
		/// </summary>
		PEN,
		/// <summary>
		/// パプアニューギニア・キナ。
		/// </summary>
		PGK,
		/// <summary>
		/// フィリピン・ペソ。
		/// </summary>
		PHP,
		/// <summary>
		/// パキスタン・ルピー。
		/// </summary>
		PKR,
		/// <summary>
		/// ポーランド・ズウォティ≪ハードカレンシー≫。
		/// </summary>
		PLN,
		/// <summary>
		/// パラグアイ・グアラニー。
		/// </summary>
		PYG,
		/// <summary>
		/// カタール・リヤル。
		/// </summary>
		QAR,
		/// <summary>
		/// （旧）ルーマニア・レイ≪ハードカレンシー≫。
		/// </summary>
		ROL,
		/// <summary>
		/// ロシア・ルーブル。
		/// </summary>
		RUR,
		/// <summary>
		/// ルワンダ・フラン。
		/// </summary>
		RWF,
		/// <summary>
		/// サウジアラビア・リヤル。
		/// </summary>
		SAR,
		/// <summary>
		/// ソロモン諸島・ドル。
		/// </summary>
		SBD,
		/// <summary>
		/// セーシェル・ルピー。
		/// </summary>
		SCR,
		/// <summary>
		/// （旧）スーダン・ディナール（スーダン）。
		/// </summary>
		SDD,
		/// <summary>
		/// スウェーデン・クローナ。
		/// </summary>
		SEK,
		/// <summary>
		/// シンガポール・ドル。
		/// </summary>
		SGD,
		/// <summary>
		/// セント・ヘレナ島・ポンド＜セント・ヘレナ＞。
		/// </summary>
		SHP,
		/// <summary>
		/// （旧）スロベニア・トラール（スロベニア）。
		/// </summary>
		SIT,
		/// <summary>
		/// （旧）スロバキア・コルナ≪ハードカレンシー≫（※注：ユーロ導入時に廃止）。
		/// </summary>
		SKK,
		/// <summary>
		/// シエラレオネ・レオン。
		/// </summary>
		SLL,
		/// <summary>
		///  ソマリア・シリング。
		/// </summary>
		SOS,
		/// <summary>
		/// セボルガ・ルイジーノ。
		/// </summary>
		SPL,
		/// <summary>
		/// スリナム・ドル。
		/// </summary>
		SRD,
		/// <summary>
		/// サントメ・プリンシペ・ドブラ。
		/// </summary>
		STD,
		/// <summary>
		/// エルサルバドル・コロン。
		/// </summary>
		SVC,
		/// <summary>
		/// シリア・ポンド。
		/// </summary>
		SYP,
		/// <summary>
		/// スワジランド・リランゲニ。
		/// </summary>
		SZL,
		/// <summary>
		///  タイ・バーツ。
		/// </summary>
		THB,
		/// <summary>
		/// タジキスタン・ソモニ。
		/// </summary>
		TJS,
		/// <summary>
		/// トゥルクメニスタン・マナト（トルクメニスタン）。
		/// </summary>
		TMM,
		/// <summary>
		/// チュニジア・ディナール。
		/// </summary>
		TND,
		/// <summary>
		///  パアンガ・トンガ。
		/// </summary>
		TOP,
		/// <summary>
		/// （旧）トルコ・リラ（トルコ）。
		/// </summary>
		TRL,
		/// <summary>
		/// トリニダードトバゴ・ドル。
		/// </summary>
		TTD,
		/// <summary>
		/// ツバル・ドル。
		/// </summary>
		TVD,
		/// <summary>
		/// 台湾新ドル。
		/// </summary>
		TWD,
		/// <summary>
		///  タンザニア・シリング。
		/// </summary>
		TZS,
		/// <summary>
		/// ウクライナ・グリブナ≪ハードカレンシー≫。
		/// </summary>
		UAH,
		/// <summary>
		/// ウガンダ・シリング。
		/// </summary>
		UGX,
		/// <summary>
		/// 米国	ドル。
		/// </summary>
		USD,
		/// <summary>
		/// ウルグアイ・ペソ。
		/// </summary>
		UYU,
		/// <summary>
		/// ウズベキスタン・ソム。
		/// </summary>
		UZS,
		/// <summary>
		/// ベネズエラ・ボリバル。
		/// </summary>
		VEB,
		/// <summary>
		/// ベトナム・ドン。
		/// </summary>
		VND,
		/// <summary>
		/// バヌアツ・バツ（バヌアツ）。
		/// </summary>
		VUV,
		/// <summary>
		/// 西サモア・タラ。
		/// </summary>
		WST,
		/// <summary>
		/// CFAフラン BEAC。
		/// </summary>
		XAF,
		/// <summary>
		/// 銀。
		/// </summary>
		XAG,
		/// <summary>
		/// 金。
		/// </summary>
		XAU,
		/// <summary>
		/// 東カリブ・ドル。
		/// </summary>
		XCD,
		/// <summary>
		/// IMFの特殊引出権（SDR）。
		/// </summary>
		XDR,
		/// <summary>
		/// CFAフラン BCEAO。
		/// </summary>
		XOF,
		/// <summary>
		/// パラジウム。
		/// </summary>
		XPD,
		/// <summary>
		/// CFPフラン。
		/// </summary>
		XPF,
		/// <summary>
		/// プラチナ。
		/// </summary>
		XPT,
		/// <summary>
		/// イエメン・リアル。
		/// </summary>
		YER,
		/// <summary>
		/// 南アフリカ・ランド。
		/// </summary>
		ZAR,
		/// <summary>
		/// （旧）ザンビア・クワチャ。
		/// </summary>
		ZMK,
		/// <summary>
		/// ジンバブエ・ドル。
		/// </summary>
		ZWD,
	}
}
