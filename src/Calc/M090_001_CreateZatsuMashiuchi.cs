/*
 * Builds miscellaneous take-off rows (UdtZatsuHiroi) with concrete, formwork and rebar quantities
 * for added concrete on beams. It draws on the beam list, anchorage, general-rule, floor and
 * standard tables handed to the constructor. Two public entry points share the instance state.
 * CreateTandokuMashiUchiMain completes one already-entered row, reading its floor, beam symbol and
 * thickening from the first ZatsuToriInfo and ZatsuHiroi entries. CreateKisoHariUeMashiuchiMain
 * generates rows for every beam pickup whose take-off floor range covers the floor named in the
 * creation settings. Both fill main bar, stirrup and web bar rows through parallel helpers that
 * derive diameter, length, count and joint count, and they append a separate joint row when gas
 * pressure welding applies, while temporary keys count up across calls on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Constant;
using K_RC_SERVER.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 雑積み切替の算出処理クラス
    /// </summary>
    public class M090_001_CreateZatsuMashiuchi
    {
        /// <summary>
        /// 国際型への変換を行うかどうかのフラグ
        /// true：変換を行う。 false：変換を行わない
        /// </summary>
        private bool kokusaiTekinFlg { get; set; }

		/// <summary>
		/// 定着表
		/// </summary>
		private IEnumerable<UdtTeiChakuHyo> teiChakuHyo { get; set; }

		/// <summary>
		/// 鉄筋径別材種
		/// </summary>
		private IEnumerable<UdtTekinKeiBetsuZaishu> tekinKei { get; set; }

		/// <summary>
		/// 通則
		/// </summary>
		private UdtTsusoku tsusoku { get; set; }

		/// <summary>
		/// 階基準
		/// </summary>
		private IEnumerable<UdtKaiKijun> kaiKijun { get; set; }

		/// <summary>
		/// はり増し打ち基準
		/// </summary>
		private UdtHariMashiuchiKijun hariMashiuchiKijun { get; set; }

		/// <summary>
		/// はり上増し打ち作成基準値
		/// </summary>
		private UdtHariUeMashiuchiSakuseiKijunchi hariUeMashiuchiSakuseiKijunchi { get; set; }

		/// <summary>
		/// はり一覧インデックス
		/// </summary>
		private IEnumerable<UdtHariListIndex> hariListIndex { get; set; }

		/// <summary>
		/// はり取り情報
		/// </summary>
		private IEnumerable<UdtHariToriInfo> hariToriInfo { get; set; }

		/// <summary>
		/// はり拾い
		/// </summary>
		private IEnumerable<UdtHariHiroi> hariHiroi { get; set; }

		/// <summary>
		/// 雑取り情報リスト
		/// </summary>
		public List<UdtZatsuToriInfo> ZatsuToriInfo { get; set; }

		/// <summary>
		/// 雑拾いリスト
		/// </summary>
		public List<UdtZatsuHiroi> ZatsuHiroi { get; set; }

		/// <summary>
		/// 入力された階コード
		/// </summary>
		private string dataInputKai { get; set; }

		/// <summary>
		/// 入力された階に紐づくコンクリート強度CD
		/// </summary>
		private string dataInputConKyodo { get; set; }

		/// <summary>
		/// 入力されたふかし厚さ
		/// </summary>
		private decimal? dataInputFukashiTakasa { get; set; }

		/// <summary>
		/// 入力されたコンクリート長さ
		/// </summary>
		private decimal? dataInputConL { get; set; }

		/// <summary>
		/// 梁符号の末尾の文字(ふかし決定区分)
		/// </summary>
		private string fukashiTypeKigo { get; set; }

		/// <summary>
		/// 仮取キー
		/// </summary>
		private int kariToriKey { get; set; }

		/// <summary>
		/// 仮拾キー
		/// </summary>
		private int kariHiroiKey { get; set; }

		#region コンストラクタ

		/// <summary>
		/// 雑積み切替の算出処理クラス
		/// </summary>
		/// <param name="prm_kokusaiFlg"></param>
		/// <param name="prm_teichakuHyo"></param>
		/// <param name="prm_tekinKiebetsu"></param>
		/// <param name="prm_tsusoku"></param>
		/// <param name="prm_kaiKijun"></param>
		/// <param name="prm_hariMashiKijun"></param>
		/// <param name="prm_hariUeMashiKijun"></param>
		/// <param name="prm_hariListIndex"></param>
		/// <param name="prm_hariToriInfo"></param>
		/// <param name="prm_hariHiroi"></param>
		/// <param name="prm_zatsuToriInfo"></param>
		/// <param name="prm_zatsuHiroi"></param>
		public M090_001_CreateZatsuMashiuchi(
			bool? prm_kokusaiFlg,
			IEnumerable<UdtTeiChakuHyo> prm_teichakuHyo,
			IEnumerable<UdtTekinKeiBetsuZaishu> prm_tekinKiebetsu,
			UdtTsusoku prm_tsusoku,
			IEnumerable<UdtKaiKijun> prm_kaiKijun,
			UdtHariMashiuchiKijun prm_hariMashiKijun,
			UdtHariUeMashiuchiSakuseiKijunchi prm_hariUeMashiKijun,
			IEnumerable<UdtHariListIndex> prm_hariListIndex,
			IEnumerable<UdtHariToriInfo> prm_hariToriInfo,
			IEnumerable<UdtHariHiroi> prm_hariHiroi,
			List<UdtZatsuToriInfo> prm_zatsuToriInfo,
			List<UdtZatsuHiroi> prm_zatsuHiroi
			)
		{

			// A null flag from the caller means no conversion to international bar sizing; the
			// flag is only passed on to the shared diameter correction in TekinKeiSizeOchiHosei.
			kokusaiTekinFlg = prm_kokusaiFlg ?? false;

			teiChakuHyo = prm_teichakuHyo;            // 定着表
			tekinKei = prm_tekinKiebetsu;               // 鉄筋径別材種
			tsusoku = prm_tsusoku;                   // 通則
			kaiKijun = prm_kaiKijun;                // 階基準
			hariMashiuchiKijun = prm_hariMashiKijun; // はり増し打ち基準
			hariUeMashiuchiSakuseiKijunchi = prm_hariUeMashiKijun; // はり上増し打ち作成基準値
			hariListIndex = prm_hariListIndex;           // はり一覧インデックス
			hariToriInfo = prm_hariToriInfo;           // はり取り情報
			hariHiroi = prm_hariHiroi;               // はり拾い
			// Null result lists are replaced by empty ones so the Add calls and FirstOrDefault
			// lookups work on a list; a list passed in is used by reference, so rows added here
			// appear in the caller's list.
			ZatsuToriInfo = prm_zatsuToriInfo ?? new List<UdtZatsuToriInfo>();
			ZatsuHiroi = prm_zatsuHiroi ?? new List<UdtZatsuHiroi>();
			// The input fields are reset here and refilled by whichever main method runs; lengths
			// and thicknesses in them are held in metres once set.
			dataInputKai = string.Empty;             // 入力された階コード
			dataInputConKyodo = string.Empty;             // 入力された階に紐づくコンクリート強度CD
			dataInputFukashiTakasa = null;            // 入力されたふかし厚さ
			dataInputConL = null;            // 入力されたコンクリート長さ
			fukashiTypeKigo = string.Empty;           // 入力された梁符号の末尾の文字
			// Temporary keys start at 1; the pickup-based helpers stamp them onto new rows and
			// advance them, so a second call on the same instance continues numbering where the
			// first stopped.
			kariToriKey = 1;   // 仮取キー
			kariHiroiKey = 1; // 仮拾キー
		}
		#endregion
		#region 雑積・はり増し打ち計算
		/// <summary>
		/// 鉄筋径サイズを補正する
		/// </summary>
		/// <param name="motokei">鉄筋径</param>
		/// <param name="hoseiSiji">補正指示</param>
		/// <returns></returns>
		private int TekinKeiSizeOchiHosei(int? motokei, int hoseiSiji)
		{
			int ret = 0;

			// 共通側で算出処理を行う
			ret = K_RC_COMMON_LIB.Utility.CommonUtility.TekinKeiSizeOchiHosei(motokei, hoseiSiji, kokusaiTekinFlg);

			// The shared utility does the size correction from the instruction value and the
			// international flag; any result below 16 is then raised to 16, e.g. a corrected size
			// of 13 comes back as 16 while 22 stays 22.
			if (ret < 16)
			{
				ret = 16;
			}
			return ret;

		}

		/// <summary>
		/// 定着・継手長さ式の値を算出する
		/// </summary>
		/// <param name="NagasaShiki"></param>
		/// <param name="ConKyodoCD"></param>
		/// <param name="ZaishuCD"></param>
		/// <returns></returns>
		private decimal calcTeiChakuTugiteNagasaShiki(string NagasaShiki, string ConKyodoCD, string ZaishuCD, int? tekinKei)
		{
			// Delegates to CalcUtility with the anchorage table held by this instance, so callers
			// pass only formula, strength, material and size.
			return CalcUtility.CalTeichakuTsugiteNagasaShiki(NagasaShiki, ConKyodoCD, ZaishuCD, tekinKei, teiChakuHyo);

		}

		/// <summary>
		/// 通則に従い継手箇所数を算出
		/// </summary>
		/// <param name="tekinKei"></param>
		/// <param name="tekinLen"></param>
		/// <returns></returns>
		private decimal calcTugiteKasho_tsusoku(int? tekinKei, decimal tekinLen, decimal teiChakuLen)
		{
			// Adds bar length and anchorage length, both in metres as passed by calcTugiteKasho,
			// and divides by a general-rule coefficient chosen by bar size. Sizes up to
			// coefficient 1 use coefficient 2; larger sizes, or a null size or null coefficient 1,
			// use coefficient 4. E.g. coefficient 1 = 16 and size 13 with 5.4 m + 0.6 m = 6.0 m
			// divides by coefficient 2, while size 22 divides by coefficient 4; the ratio is
			// rounded by checkM_Round with 0 digits and type 2.
			decimal ret = 0;

			// 鉄筋長＋定着長
			decimal OshigiruLength = tekinLen + teiChakuLen;
			// 鉄筋径が通則の係数１以下の場合
			if ((tsusoku.TEKIN_TGT_CONF_KEISU_1 ?? 0) >= (tekinKei ?? 0) &&
					tsusoku.TEKIN_TGT_CONF_KEISU_1 != null && tekinKei != null)
			{
				// 係数２が設定されている場合
				if (tsusoku.TEKIN_TGT_CONF_KEISU_2 != null)
				{
					// If coefficient 1 applies but coefficient 2 is null, ret stays 0 here rather
					// than falling through to coefficient 4.
					ret = checkM_Round((OshigiruLength) / (tsusoku.TEKIN_TGT_CONF_KEISU_2), 0, 2);
				}
			}
			else if (tsusoku.TEKIN_TGT_CONF_KEISU_4 != null)
			{
				// 係数４が設定されている場合
				ret = checkM_Round((OshigiruLength) / (tsusoku.TEKIN_TGT_CONF_KEISU_4), 0, 2);
			}
			return ret;
		}

		/// <summary>
		/// 継手箇所数を算出
		/// </summary>
		/// <param name="tekinKei"></param>
		/// <param name="TekinLen"></param>
		/// <param name="NagasaShiki"></param>
		/// <param name="ConKyodoCD"></param>
		/// <returns></returns>
		private decimal calcTugiteKasho(int? tekinKei, int? TekinLen, string NagasaShiki, string ConKyodoCD)
		{
			// Joint count in two steps: the anchorage/joint length from the formula for this
			// strength, material and size, then the count from the general rules.
			decimal ret = 0;
			decimal tekinchakunagasa = 0;
			// Lookup is by concrete strength and bar size. If no matching row exists, the material
			// code is null, and a length looked up in the anchorage table by material counts as 0.
			UdtTekinKeiBetsuZaishu udtTekinKeiBetsuZaishu = this.tekinKei.Where(x => x.CON_KYODO_CD == ConKyodoCD && x.KEI == tekinKei).FirstOrDefault();
			tekinchakunagasa = calcTeiChakuTugiteNagasaShiki(NagasaShiki, ConKyodoCD, udtTekinKeiBetsuZaishu?.ZAI_CD, tekinKei);
			// The bar length arrives in millimetres and is divided by 1000 to match the metre unit
			// of the formula length; a null bar length counts as 0 m.
			ret = calcTugiteKasho_tsusoku(tekinKei, TekinLen / 1000m ?? 0, tekinchakunagasa);
			return ret;
		}
		/// <summary>
		/// 主筋圧接フラグがあり鉄筋径が19以上の場合、ガス圧接とする
		/// </summary>
		/// <param name="tekinKei"></param>
		/// <returns></returns>
		private string isGasAsetsu(int? tekinKei)
		{
			// Returns the text "1" only when the main bar welding flag is true and the size is at
			// least 19; a null size makes the comparison false and gives "0". This same flag
			// decides for main bars, stirrups and web bars.
			string ret = string.Empty;
			if (hariMashiuchiKijun.SHUKIN_ASETSU_FLG == true
				&& tekinKei >= 19)
			{
				ret = 1.ToString();
			}
			else
			{
				ret = 0.ToString();
			}

			return ret;
		}

		/// <summary>
		/// ガス圧接の場合は継手箇所数を、それ以外は0を返す
		/// </summary>
		/// <param name="tekinKei"></param>
		/// <param name="tugiteKasho"></param>
		/// <returns></returns>
		private decimal getGasAsetsuNum(int? tekinKei, decimal tugiteKasho)
		{
			decimal ret = 0;
			// Compares with the same text isGasAsetsu produces; a non-zero result makes callers
			// skip TGT_LEN_SHIKI and TGT_KASHO on the bar row and add a separate joint row
			// instead.
			if (isGasAsetsu(tekinKei) == 1.ToString())
			{
				ret = tugiteKasho;
			}
			return ret;
		}

		/// <summary>
		/// 主筋の雑拾いデータを生成
		/// </summary>
		/// <param name="zatsuHiroi"></param>
		/// <param name="fukashiTypeKigo"></param>
		/// <param name="fukashiTypeH"></param>
		/// <param name="ConL"></param>
		/// <param name="conKyodoCD"></param>
		private void createTandokuMashiUchiTekinData(UdtZatsuHiroi zatsuHiroi, string fukashiTypeKigo, decimal? fukashiTypeH, decimal? ConL, string conKyodoCD, UdtHariListIndex hariListIndex)
		{
			// Writes main bar fields straight into the input row from CreateTandokuMashiUchiMain;
			// that row is already in ZatsuHiroi, so this method does not add it and only appends a
			// welded joint row.
			decimal? ret = 0;
			decimal retGasAsetsuSu = 0;

			// 部材種別区分
			zatsuHiroi.BUZAI_SHUBETSU_KBN = null;// 後で書き換える
												// 鉄筋銘柄
			zatsuHiroi.TEKIN_NM = hariMashiuchiKijun.SHUKIN_NM;
			// スパイラル区分
			zatsuHiroi.SPIRAL_KBN = null;
			// 鉄筋材種CD
			zatsuHiroi.TEKIN_ZAI_CD = null;

			// Diameter by type: 0 takes the beam list size, 1 and 2 pass it through
			// TekinKeiSizeOchiHosei with that instruction (so not below 16), 3 takes the fixed
			// size. Any other type leaves TEKIN_KEI_1 as it was on the input row.
			switch (hariMashiuchiKijun.SHUKIN_KEI_TYPE)   // 主筋径タイプ
			{
				// はり一覧の主筋径
				case 0:
					zatsuHiroi.TEKIN_KEI_1 = hariListIndex.SHUKIN_1_KEI;
					break;
				// 径補正(1)
				case 1:
					zatsuHiroi.TEKIN_KEI_1 = TekinKeiSizeOchiHosei(hariListIndex.SHUKIN_1_KEI, 1);
					break;
				// 径補正(2)
				case 2:
					zatsuHiroi.TEKIN_KEI_1 = TekinKeiSizeOchiHosei(hariListIndex.SHUKIN_1_KEI, 2);
					break;
				// 固定値
				case 3:
					zatsuHiroi.TEKIN_KEI_1 = hariMashiuchiKijun.SHUKIN_KOTEI_KEI;    // 固定値
					break;
			}

			// 径２
			zatsuHiroi.TEKIN_KEI_2 = null;
			// マイナス指示
			zatsuHiroi.TEKIN_MINUS_SHIJI = null;
			// 鉄筋長
			zatsuHiroi.TEKIN_LEN = (int)checkMRound(ConL * 1000, 0);
			// 定尺長式
			zatsuHiroi.TEI_LEN_SHIKI = hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI;
			// 本数
			switch (hariMashiuchiKijun.SHUKIN_HON_TYPE)
			{
				// 固定値
				case 0:
					zatsuHiroi.HON = hariMashiuchiKijun.SHUKIN_KOTEI_HON;
					break;
				// 梁幅による本数
				case 1:
					// Width is converted to millimetres before comparing with the threshold: e.g.
					// 0.35 m gives 350, which is below a threshold of 400 and selects the small
					// count; 400 or more selects the large count.
					if ((hariListIndex.HARI_HABA_METER * 1000) < hariMashiuchiKijun.SHUKIN_HON_HARI_HABA)
					{
						zatsuHiroi.HON = hariMashiuchiKijun.SHUKIN_SHO_HON;
					}
					else
					{
						zatsuHiroi.HON = hariMashiuchiKijun.SHUKIN_DAI_HON;
					}
					break;
				// 計算式
				case 2:
					// A pitch of zero or less, or null (the comparison is then false), gives 0
					// bars instead of dividing by it.
					if (hariMashiuchiKijun.SHUKIN_HON_PITCH > 0)
					{
						
						// For the dimension type the count comes from the thickening and is
						// doubled: thickness 0.2 m at pitch 100 mm gives 0.2 / 0.1 = 2, plus 1 =
						// 3, times 2 = 6 bars. The int cast applies before the doubling.
						if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SUN.ToString())
						{// 寸法の場合
							// (ふかし厚さ÷ピッチ＋1)×2
							zatsuHiroi.HON = (int)(checkM_Round(fukashiTypeH / (hariMashiuchiKijun.SHUKIN_HON_PITCH / 1000m), 0, 1) + 1) * 2;
						}
						else
						{
							// 内々・外々の場合
							// 梁幅÷ピッチ＋1
							zatsuHiroi.HON = (int)(checkM_Round((hariListIndex.HARI_HABA_METER * 1000) / hariMashiuchiKijun.SHUKIN_HON_PITCH, 0, 1) + 1);
						}
					}
					else
					{
						zatsuHiroi.HON = 0;
					}
					break;
			}
			// 箇所
			zatsuHiroi.KASHO = 1;

			// The joint count uses the main bar length formula, the diameter chosen above and the
			// bar length just stored in millimetres.
			ret = calcTugiteKasho(zatsuHiroi.TEKIN_KEI_1, zatsuHiroi.TEKIN_LEN, hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI, conKyodoCD);

			retGasAsetsuSu = getGasAsetsuNum((zatsuHiroi.TEKIN_KEI_1), ret.Value);

			// The target length formula and count are filled only for a joint count above zero
			// that is not welded; the formula falls back to the TSUGU symbol when the standard
			// gives none.
			if (ret > 0 && retGasAsetsuSu == 0)
			{
				// 対象長式
				if (hariMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI != null)
				{
					zatsuHiroi.TGT_LEN_SHIKI = hariMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI;
				}
				else
				{
					zatsuHiroi.TGT_LEN_SHIKI = RcCommonConstant.TEI_TSUGI_KIGO.TSUGU.ToString();
				}
				// 対象箇所数
				zatsuHiroi.TGT_KASHO = ret;
			}
			// Welded joints go on their own row appended after the input row, carrying the
			// diameter, count and places of this bar.
			if (retGasAsetsuSu > 0)
			{
				//主筋がガス圧接で継手箇所数が0以外の場合、継手部材を作成する
				var add = createTandokuMashiUchiGasAsetsuData(zatsuHiroi, retGasAsetsuSu);

				if (add != null)
				{
					ZatsuHiroi.Add(add);
				}
			}
		}

		/// <summary>
		/// Builds a new stirrup row for the single-beam path and appends it to ZatsuHiroi, followed
		/// by a joint row when welding applies; its diameter is the beam list centre stirrup size
		/// (type 0) or a fixed size (type 1).
		/// </summary>
		private void createTandokuMashiUchiStirrupData(string fukashiTypeKigo,
			decimal? fukashiTakasa, decimal? ConL, string conKyodoCD, UdtHariListIndex hariListIndex)

		{

			decimal? ret = 0;
			decimal retGasAsetsuSu = 0;

			//スターラップの雑拾いデータ生成
			UdtZatsuHiroi ret_Tandoku_step3 = new UdtZatsuHiroi();

			// 部材種別区分
			ret_Tandoku_step3.BUZAI_SHUBETSU_KBN = null;        // 後で書き換える
																// 鉄筋銘柄
			ret_Tandoku_step3.TEKIN_NM = hariMashiuchiKijun.ST_NM;
			// スパイラル区分
			ret_Tandoku_step3.SPIRAL_KBN = null;
			// 鉄筋材種CD
			ret_Tandoku_step3.TEKIN_ZAI_CD = null;

			switch (hariMashiuchiKijun.ST_KEI_TYPE)   // スターラップ径タイプ
			{
				// はり一覧の径
				case 0:
					ret_Tandoku_step3.TEKIN_KEI_1 = hariListIndex.CHUO_GAISHU_ST_KEI;
					break;
				// 固定値
				case 1:
					ret_Tandoku_step3.TEKIN_KEI_1 = hariMashiuchiKijun.ST_KOTEI_KEI;          //固定値
					break;
			}
			// 径２
			ret_Tandoku_step3.TEKIN_KEI_2 = null;
			// マイナス指示
			ret_Tandoku_step3.TEKIN_MINUS_SHIJI = null;


			// 鉄筋長
			switch (hariMashiuchiKijun.ST_LEN_TYPE)   // スターラップ鉄筋長タイプ
			{
				// 梁寸法＋ふかし厚さ×２
				case 0:
					// Length type 0 wraps the section: the dimension type uses beam depth, the
					// other types use beam width, plus twice the thickening, all in millimetres;
					// e.g. width 0.4 m and thickness 0.1 m give 400 + 200 = 600.
					if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SUN.ToString())
					{
						ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound((hariListIndex.HARI_SEI_METER * 1000) +     // 梁せい（ｍ）
																					(fukashiTakasa * 1000) * 2, 0);   // ふかし厚さ
					}
					else
					{
						ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound((hariListIndex.HARI_HABA_METER * 1000) +     // 梁幅（ｍ）
																					(fukashiTakasa * 1000) * 2, 0);   // ふかし厚さ
					} break;
				// ふかし厚さ
				case 1:
					// Types 1 and 2 use the thickness once or twice, e.g. 0.15 m gives 150 or 300
					// mm.
					ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound(fukashiTakasa * 1000, 0);     // ふかし厚さ *1000
					break;
				// ふかし厚さ×２
				case 2:
					ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound(fukashiTakasa * 1000 * 2, 0); // ふかし厚さ
					break;
				// 計算式
				case 3:
					decimal? de1;
					decimal? de2;
					decimal? deLen;

					// Formula type: coefficient 1 times the diameter, in metres rounded to 2
					// digits, plus coefficient 2 in metres, then back to millimetres; e.g. 40 × 10
					// = 400 → 0.40, plus 150 → 0.15, gives 550. The final cast to int? drops any
					// fraction.
					de1 = checkM_Round((hariMashiuchiKijun.ST_LEN_KEISU_1 * ret_Tandoku_step3.TEKIN_KEI_1) / 1000m, 2, 0);
					de2 = hariMashiuchiKijun.ST_LEN_KEISU_2;
					de2 = de2 / 1000m;
					deLen = (de1 + de2) * 1000;
					ret_Tandoku_step3.TEKIN_LEN = (int?)deLen;
					break;
			}
			ret_Tandoku_step3.TEI_LEN_SHIKI = hariMashiuchiKijun.ST_TEI_LEN_SHIKI;
			// 本数
			switch (hariMashiuchiKijun.ST_HON_TYPE)
			{
				// Count from the beam list centre stirrup pitch in metres: concrete length 5.0 m
				// at 0.2 m is 25 spaces, plus 1 gives 26 stirrups. A missing or non-positive pitch
				// gives 0.
				case 0:
					//はり一覧のスターラップピッチで配置
					if (hariListIndex.CHUO_GAISHU_ST_PITCH_METER > 0 &&
						hariListIndex.CHUO_GAISHU_ST_PITCH_METER != null)
					{

						ret_Tandoku_step3.HON = (int)(checkM_Round(ConL / hariListIndex.CHUO_GAISHU_ST_PITCH_METER, 0, 1) + 1);

					}
					else
					{
						ret_Tandoku_step3.HON = 0;
					}
					break;
				case 1:

					// Count from the standard's pitch, held in millimetres and converted to metres
					// to match the concrete length; e.g. 5.0 m at 250 mm is 20, plus 1 gives 21.
					if (hariMashiuchiKijun.ST_HON_PITCH > 0)
					{
						// 梁長さ÷配置ピッチ＋１
						ret_Tandoku_step3.HON = (int)(checkM_Round(ConL / (hariMashiuchiKijun.ST_HON_PITCH / 1000m), 0, 1) + 1);
					}
					else
					{
						ret_Tandoku_step3.HON = 0;
					}
					break;
			}
			// 箇所
			ret_Tandoku_step3.KASHO = 1;

			// The joint count is taken with the main bar length formula together with the
			// stirrup's own diameter and length.
			ret = calcTugiteKasho(ret_Tandoku_step3.TEKIN_KEI_1, ret_Tandoku_step3.TEKIN_LEN, hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI, conKyodoCD);

			retGasAsetsuSu = getGasAsetsuNum((ret_Tandoku_step3.TEKIN_KEI_1), ret.Value);

			if (ret > 0 && retGasAsetsuSu == 0)
			{
				// 対象長式
				if (hariMashiuchiKijun.ST_TGT_LEN_SHIKI != null)
				{
					ret_Tandoku_step3.TGT_LEN_SHIKI = hariMashiuchiKijun.ST_TGT_LEN_SHIKI;
				}
				else
				{
					ret_Tandoku_step3.TGT_LEN_SHIKI = RcCommonConstant.TEI_TSUGI_KIGO.TSUGU.ToString();
				}
				// 対象箇所数
				ret_Tandoku_step3.TGT_KASHO = ret;
			}
			//スターラップ
			ZatsuHiroi.Add(ret_Tandoku_step3);
			// The stirrup row is added before its joint row, so the joint row directly follows it
			// in the list.
			if (retGasAsetsuSu > 0)
			{
				//スターラップがガス圧接で継手箇所数が0以外の場合、継手部材を作成する
				var add = createTandokuMashiUchiGasAsetsuData(ret_Tandoku_step3, retGasAsetsuSu);
				if (add != null)
				{
					ZatsuHiroi.Add(add);
				}
			}

		}

		/// <summary>
		/// Builds a new web bar row for the single-beam path; its bar length equals the concrete
		/// length, as for main bars.
		/// </summary>
		private void createTandokuMashiUchiHaraKinData(string fukashiTypeKigo,
			decimal? fukashiTakasa, decimal? conL, string conKyodoCD, UdtHariListIndex hariListIndex)

		{
			decimal? ret = 0;
			decimal retGasAsetsuSu = 0;

			//腹筋の雑拾いデータ生成
			UdtZatsuHiroi ret_Tandoku_step4 = new UdtZatsuHiroi();

			// Type 0 takes a fixed count, and type 1 derives the count from a pitch in
			// millimetres. For inside/outside types, thickness 0.3 m at 150 mm gives 2, doubled to
			// 4. For the dimension type, beam depth 900 mm at 150 mm gives 6. Any other symbol
			// leaves HON at the new row's default.
			switch (hariMashiuchiKijun.HARA_HON_TYPE)
			{
				// 固定値
				case 0:
					ret_Tandoku_step4.HON = hariMashiuchiKijun.HARA_KOTEI_HON;
					break;
				// ピッチ指定
				case 1:
					// ピッチが入力されている場合
					if (hariMashiuchiKijun.HARA_HON_PITCH > 0 &&
					   hariMashiuchiKijun.HARA_HON_PITCH != null)
					{
						//内々・外々の場合
						if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.UCHIUCHI.ToString()
						   || fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SOTOSOTO.ToString())
						{
							//ふかし厚さ÷腹筋ピッチ×２
							ret_Tandoku_step4.HON = (int)checkM_Round(fukashiTakasa /
																	  (hariMashiuchiKijun.HARA_HON_PITCH / 1000m),
																	   0, 2) * 2;
						}
						else if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SUN.ToString())
						{
							// 梁せい÷腹筋ピッチ(切り上げ)
							ret_Tandoku_step4.HON = (int)checkM_Round((hariListIndex.HARI_SEI_METER * 1000) /
																	  hariMashiuchiKijun.HARA_HON_PITCH, 0, 2);
						}
					}
					else
					{
						ret_Tandoku_step4.HON = 0;
					}
					break;
			}

			// A zero count ends here, so neither a web bar row nor a joint row is produced.
			if (ret_Tandoku_step4.HON == 0) return;

			// 部材種別区分
			ret_Tandoku_step4.BUZAI_SHUBETSU_KBN = null;        // 後で書き換える
																// 鉄筋銘柄
			ret_Tandoku_step4.TEKIN_NM = hariMashiuchiKijun.HARA_NM;
			// スパイラル区分
			ret_Tandoku_step4.SPIRAL_KBN = null;
			// 鉄筋材種CD
			ret_Tandoku_step4.TEKIN_ZAI_CD = null;

			switch (hariMashiuchiKijun.HARA_KEI_TYPE)   // 腹筋径タイプ
			{
				// はり一覧の腹筋径
				case 0:
					ret_Tandoku_step4.TEKIN_KEI_1 = hariListIndex.HARA_1_KEI;
					break;
				// 固定値
				case 1:
					ret_Tandoku_step4.TEKIN_KEI_1 = hariMashiuchiKijun.HARA_KOTEI_KEI;          //固定値
					break;
			}
			// 径２
			ret_Tandoku_step4.TEKIN_KEI_2 = null;
			// マイナス指示
			ret_Tandoku_step4.TEKIN_MINUS_SHIJI = null;

			// 鉄筋長さ = 梁長さ
			ret_Tandoku_step4.TEKIN_LEN = (int)checkMRound(conL * 1000, 0);
			// 定尺長式
			ret_Tandoku_step4.TEI_LEN_SHIKI = hariMashiuchiKijun.HARA_TEI_LEN_SHIKI;
			// 箇所
			ret_Tandoku_step4.KASHO = 1;

			ret = calcTugiteKasho(ret_Tandoku_step4.TEKIN_KEI_1, ret_Tandoku_step4.TEKIN_LEN, hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI, conKyodoCD);

			retGasAsetsuSu = getGasAsetsuNum((ret_Tandoku_step4.TEKIN_KEI_1), ret.Value);

			if (ret > 0 && retGasAsetsuSu == 0)
			{
				// 対象長式
				if (hariMashiuchiKijun.HARA_TGT_LEN_SHIKI != null)
				{
					ret_Tandoku_step4.TGT_LEN_SHIKI = hariMashiuchiKijun.HARA_TGT_LEN_SHIKI;
				}
				else
				{
					ret_Tandoku_step4.TGT_LEN_SHIKI = RcCommonConstant.TEI_TSUGI_KIGO.TSUGU.ToString();
				}
				// 対象箇所数
				ret_Tandoku_step4.TGT_KASHO = ret;
			}

			//腹筋
			ZatsuHiroi.Add(ret_Tandoku_step4);
			if (retGasAsetsuSu > 0)
			{
				//腹筋がガス圧接で継手箇所数が0以外の場合、継手部材を作成する
				var add = createTandokuMashiUchiGasAsetsuData(ret_Tandoku_step4, retGasAsetsuSu);

				if (add != null)
				{
					ZatsuHiroi.Add(add);
				}
			}

		}

		/// <summary>
		/// ガス圧接用の雑拾いデータを作成する
		/// </summary>
		/// <param name="beforeZatsuHiroi">主部材の雑拾いデータ</param>
		/// <param name="gasAsetsuKashoNum">箇所数</param>
		public UdtZatsuHiroi createTandokuMashiUchiGasAsetsuData(UdtZatsuHiroi beforeZatsuHiroi, decimal gasAsetsuKashoNum)
		{

			// Returns a joint row marked with the KEITEI member type; it has no bar length or
			// formulas, only the source diameter, count and places plus the welded joint count.
			// For a count of zero or less an empty new row is returned rather than null.
			UdtZatsuHiroi ret_Tandoku = new UdtZatsuHiroi();
			if (gasAsetsuKashoNum > 0)
			{
				// 部材種別区分
				ret_Tandoku.BUZAI_SHUBETSU_KBN = RcCommonConstant.BUZAI_SHUBETSU.KEITEI.ToString(); // 継手部材の区分を保存
																								   // 鉄筋銘柄
				ret_Tandoku.TEKIN_NM = null;
																							// スパイラル区分
				ret_Tandoku.SPIRAL_KBN = null;
				// 鉄筋材種CD
				ret_Tandoku.TEKIN_ZAI_CD = null;
																							// 鉄筋径１
				ret_Tandoku.TEKIN_KEI_1 = beforeZatsuHiroi.TEKIN_KEI_1;
				// 鉄筋径２
				ret_Tandoku.TEKIN_KEI_2 = null;
				// マイナス指示
				ret_Tandoku.TEKIN_MINUS_SHIJI = null;
				// 鉄筋長 なし
				ret_Tandoku.TEKIN_LEN = null;
				// 定尺長式
				ret_Tandoku.TEI_LEN_SHIKI = null;
				// 対象長式
				ret_Tandoku.TGT_LEN_SHIKI = null;
				// 対象箇所数
				ret_Tandoku.TGT_KASHO = gasAsetsuKashoNum;
				// 本数
				ret_Tandoku.HON = beforeZatsuHiroi.HON;
				// 箇所
				ret_Tandoku.KASHO = beforeZatsuHiroi.KASHO;
			}
			return ret_Tandoku;
		}
		/// <summary>
		/// コンクリートデータを設定
		/// </summary>
		/// <param name="zatsuHiroi"></param>
		/// <param name="fukashiTypeKigo"></param>
		/// <param name="hariListIndex"></param>
		private void setTandokuMashiUchiConData(UdtZatsuHiroi zatsuHiroi, string fukashiTypeKigo, UdtHariListIndex hariListIndex)
		{

			// コンクリート
			// 寸法
			if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SUN.ToString())
			{
					// コンクリート高さ
				zatsuHiroi.CON_TAKASA = (int)checkMRound(hariListIndex.HARI_SEI_METER * 1000, 0);

			}
			// 内々 or 外々
			else if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.UCHIUCHI.ToString()
				  || fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SOTOSOTO.ToString())
			{
				// コンクリート幅
				zatsuHiroi.CON_HABA = (int)checkMRound(hariListIndex.HARI_HABA_METER * 1000, 0);
			}
		}

		/// <summary>
		/// 型枠データを設定
		/// </summary>
		/// <param name="zatsuHiroi"></param>
		/// <param name="fukashiTypeKigo"></param>
		/// <param name="buiCD"></param>
		private void setTandokuMashiUchiKatawakuData(UdtZatsuHiroi zatsuHiroi, string fukashiTypeKigo, int buiCD)
		{
			// 型枠
			if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.UCHIUCHI.ToString()
				 || fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SOTOSOTO.ToString())
			{ //内々・外々

				// 型枠幅
				zatsuHiroi.WAKU_HABA = (int)checkMRound(((decimal?)zatsuHiroi.CON_TAKASA ?? 0) * 2, 0);
				// 型枠長
				zatsuHiroi.WAKU_LEN = zatsuHiroi.CON_LEN;
			}
			else if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SUN.ToString())
			{        //寸
				// 部位コードが7・8の場合のみ型枠を設定する
				// 型枠幅
				if (buiCD == 7 || buiCD == 8)
				{
					// For the dimension type, formwork is set only for part codes 7 or 8, taking
					// width and length from the concrete width and length; other part codes clear
					// both. The width here is the entered thickness, because
					// setTandokuMashiUchiConData writes only the height for this type.
					zatsuHiroi.WAKU_HABA = zatsuHiroi.CON_HABA;
				}
				else
				{
					zatsuHiroi.WAKU_HABA = null;
				}
				// 型枠長
				if (buiCD == 7 || buiCD == 8)
				{
					zatsuHiroi.WAKU_LEN = zatsuHiroi.CON_LEN;
				}
				else
				{
					zatsuHiroi.WAKU_LEN = null;
				}
			}
		}
		/// <summary>
		/// 入力された雑拾いデータから、コンクリート・型枠・鉄筋の雑拾いデータを生成する
		/// </summary>
		public int CreateTandokuMashiUchiMain()
		{
			// Completes the first entered row: it reads floor, part and symbol from the first
			// take-off info, finds the floor's concrete strength and the beam list entry, then
			// fills concrete, formwork and bar data. Returns 2 when the floor or the beam list
			// entry is missing and 0 otherwise.
			int buiCD = 0;
			string kigo = null;

			UdtZatsuToriInfo searchZatsuToriInfo = new UdtZatsuToriInfo();
			// Only the first entry of each input list is used, and the input row itself is later
			// filled in place.
			searchZatsuToriInfo = ZatsuToriInfo.Select(x => x).FirstOrDefault();

			// The floor code is trimmed, and floor standards are matched on their own trimmed
			// code.
			dataInputKai = (searchZatsuToriInfo.KAI_CD_S ?? string.Empty).Trim();

			// 部位コードの判定
			if (searchZatsuToriInfo.BUI_MOJI.Trim() == RcDBValueConstant.BUI_CD.BASHO.ToString())
			{
				// 梁
				buiCD = (int)RcDBValueConstant.BUI_CD.BASHO;
			}
			else if (searchZatsuToriInfo.BUI_MOJI.Trim() == RcDBValueConstant.BUI_CD.HARI.ToString())
			{
				// 基礎梁
				buiCD = (int)RcDBValueConstant.BUI_CD.HARI;
			}
			else if (searchZatsuToriInfo.BUI_MOJI.Trim() == RcDBValueConstant.BUI_CD.HARI_TANASASHI.ToString())
			{
				// 梁・棚差し
				buiCD = (int)RcDBValueConstant.BUI_CD.HARI_TANASASHI;
			}
			else if (searchZatsuToriInfo.BUI_MOJI.Trim() == RcDBValueConstant.BUI_CD.HARI_TANASASHI_MULTI.ToString())
			{
				// 梁・棚差し（マルチ）
				buiCD = (int)RcDBValueConstant.BUI_CD.HARI_TANASASHI_MULTI;
			}
			// 梁符号の切り出し
			kigo = searchZatsuToriInfo.KIGO.Substring(0, searchZatsuToriInfo.KIGO.Length - 1);
			// The last character of the symbol is the thickening type and the rest is the beam
			// symbol looked up in the beam list; e.g. a 4-character symbol gives a 3-character
			// beam symbol. A part text matching none of the four codes leaves the part code at 0.
			fukashiTypeKigo = searchZatsuToriInfo.KIGO.Substring(searchZatsuToriInfo.KIGO.Length - 1, 1);

			UdtZatsuHiroi searchZatsuHiroi = new UdtZatsuHiroi();
			// The entered row gives the concrete length in millimetres. The thickness comes from
			// its height for inside/outside types and from its width for the dimension type, read
			// before the concrete step overwrites the other field.
			searchZatsuHiroi = ZatsuHiroi.Select(x => x).FirstOrDefault();

			// 入力されたコンクリート長さ(m)
			dataInputConL = (decimal?)searchZatsuHiroi.CON_LEN / 1000m;

			if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.UCHIUCHI.ToString()
			 || fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SOTOSOTO.ToString())
			{
				// 外々 または 内々
				dataInputFukashiTakasa = (decimal?)searchZatsuHiroi.CON_TAKASA / 1000m;
			}
			else if (fukashiTypeKigo == RcCommonConstant.HUKASHI_KIGO.SUN.ToString())
			{
				// 寸法
				dataInputFukashiTakasa = (decimal?)searchZatsuHiroi.CON_HABA / 1000m;
			}

			// 入力された階
			UdtKaiKijun searchKai = kaiKijun.Where(x => (x.SUIHEI_KAI_CD ?? string.Empty).Trim() == dataInputKai).FirstOrDefault();
			if (searchKai == null)
			{
				// 階基準のデータが存在しなかった場合
				return 2;
			}
			// Both branches assign the same value.
			if (searchKai.SUIHEI_KAI_CD == null)
			{
				dataInputConKyodo = searchKai.SUIHEI_KAI_CON_KYODO_CD;
			}
			else
			{
				dataInputConKyodo = searchKai.SUIHEI_KAI_CON_KYODO_CD;
			}


			// はり一覧インデックスデータの絞込み
			UdtHariListIndex searchHariListIndex = new UdtHariListIndex();
			// The beam list entry must match the part code, the floor's order number and the
			// symbol without its type character.
			searchHariListIndex = hariListIndex.Where(
				x => x.BUI_CD == buiCD
					  && x.KAI_SEQ == searchKai.KAI_SEQ
					  && x.KIGO == kigo).FirstOrDefault();
			if (searchHariListIndex == null)
			{
				// はり一覧のデータが存在しなかった場合
				return 2;
			}
			//コンクリートデータを設定
			setTandokuMashiUchiConData(searchZatsuHiroi, fukashiTypeKigo, searchHariListIndex);
			//型枠データを設定
			setTandokuMashiUchiKatawakuData(searchZatsuHiroi, fukashiTypeKigo, buiCD);
			// Concrete runs first: beam depth goes into the height for the dimension type and beam
			// width into the width for inside/outside types. Formwork follows; for inside/outside
			// types it takes twice the entered height as width and the entered length. Main bar
			// data goes onto the same input row, and stirrup and web bar rows are appended after
			// it.
			createTandokuMashiUchiTekinData(searchZatsuHiroi, fukashiTypeKigo, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo, searchHariListIndex);
			createTandokuMashiUchiStirrupData(fukashiTypeKigo, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo, searchHariListIndex);
			createTandokuMashiUchiHaraKinData(fukashiTypeKigo, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo, searchHariListIndex);

			return 0;

		}
		/// <summary>
		/// Step.１ はり上（主筋データ作成）
		/// </summary>
		/// <param name="zatsuHiroi"></param>
		/// <param name="hariHiroi"></param>
		/// <param name="fukashiTakasa"></param>
		/// <param name="conL"></param>
		/// <param name="conKyodoCD"></param>
		private void createKisoHariUeMashiUchiTekinData(UdtZatsuHiroi zatsuHiroi, UdtHariHiroi hariHiroi,
			decimal? fukashiTakasa, decimal? conL, string conKyodoCD, UdtHariListIndex hariListIndex)
		{
			// Fills main bar fields on the row that already holds concrete and formwork data,
			// stamps the current take-off key and the next item key, and appends it to ZatsuHiroi,
			// with any welded joint row after it. Places are the beam count from the pickup,
			// defaulting to 1.
			decimal? ret = 0;
			decimal retGasAsetsuSu = 0;
			zatsuHiroi.TORI_KEY = kariToriKey;

			// The item key is read and then advanced, so each row stamped on this instance gets
			// the next number.
			zatsuHiroi.HIROI_KEY = kariHiroiKey++;

			// 部材種別区分
			zatsuHiroi.BUZAI_SHUBETSU_KBN = null;        // 後で書き換える
														 // 鉄筋銘柄
			zatsuHiroi.TEKIN_NM = hariMashiuchiKijun.SHUKIN_NM;
			// スパイラル区分
			zatsuHiroi.SPIRAL_KBN = null;
			// 鉄筋材種CD
			zatsuHiroi.TEKIN_ZAI_CD = null;

			switch (hariMashiuchiKijun.SHUKIN_KEI_TYPE)   // 主筋径タイプ
			{
				// はり一覧の主筋径
				case 0:
					zatsuHiroi.TEKIN_KEI_1 = hariListIndex.SHUKIN_1_KEI;
					break;
				// 径補正(1)
				case 1:
					zatsuHiroi.TEKIN_KEI_1 = TekinKeiSizeOchiHosei(hariListIndex.SHUKIN_1_KEI, 1);
					break;
				// 径補正(2)
				case 2:
					zatsuHiroi.TEKIN_KEI_1 = TekinKeiSizeOchiHosei(hariListIndex.SHUKIN_1_KEI, 2);
					break;
				// 固定値
				case 3:
					zatsuHiroi.TEKIN_KEI_1 = hariMashiuchiKijun.SHUKIN_KOTEI_KEI;    // 固定値
					break;
			}

			// 径２
			zatsuHiroi.TEKIN_KEI_2 = null;
			// マイナス指示
			zatsuHiroi.TEKIN_MINUS_SHIJI = null;
			// 鉄筋長
			zatsuHiroi.TEKIN_LEN = (int)checkMRound(conL * 1000, 0);
			// 定尺長式
			zatsuHiroi.TEI_LEN_SHIKI = hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI;
			// 本数
			switch (hariMashiuchiKijun.SHUKIN_HON_TYPE)
			{
				// 固定値
				case 0:
					zatsuHiroi.HON = hariMashiuchiKijun.SHUKIN_KOTEI_HON;
					break;
				// 梁幅による本数
				case 1:
					if ((hariListIndex.HARI_HABA_METER * 1000) < hariMashiuchiKijun.SHUKIN_HON_HARI_HABA)
					{
						zatsuHiroi.HON = hariMashiuchiKijun.SHUKIN_SHO_HON;
					}
					else
					{
						zatsuHiroi.HON = hariMashiuchiKijun.SHUKIN_DAI_HON;
					}
					break;
				// 計算式
				case 2:
					if (hariMashiuchiKijun.SHUKIN_HON_PITCH > 0)
					{
						// Unlike the single-beam path, this pitch formula uses beam width for
						// every thickening type: width 400 mm at 100 mm gives 4, plus 1 gives 5
						// bars.
						zatsuHiroi.HON = (int)(checkM_Round((hariListIndex.HARI_HABA_METER * 1000)
											 / hariMashiuchiKijun.SHUKIN_HON_PITCH, 0, 1) + 1);
					}
					else
					{
						zatsuHiroi.HON = 0;
					}
					break;
			}
			// 箇所
			zatsuHiroi.KASHO = hariHiroi.HARI_SU ?? 1;

			ret = calcTugiteKasho(zatsuHiroi.TEKIN_KEI_1, zatsuHiroi.TEKIN_LEN, hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI, conKyodoCD);

			retGasAsetsuSu = getGasAsetsuNum((zatsuHiroi.TEKIN_KEI_1), ret.Value);

			if (ret > 0 && retGasAsetsuSu == 0)
			{
				// 対象長式
				if (hariMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI != null)
				{
					zatsuHiroi.TGT_LEN_SHIKI = hariMashiuchiKijun.SHUKIN_TGT_LEN_SHIKI;
				}
				else
				{
					zatsuHiroi.TGT_LEN_SHIKI = RcCommonConstant.TEI_TSUGI_KIGO.TSUGU.ToString();
				}
				// 対象箇所数
				zatsuHiroi.TGT_KASHO = ret;
			}

			//はり上Step.1 (主筋)	
			ZatsuHiroi.Add(zatsuHiroi);

			if (retGasAsetsuSu > 0)
			{
				//主筋がガス圧接で継手箇所数が0以外の場合、継手部材を作成する
				var add = createKisoHariUeMashiUchiGasAsetsuData(zatsuHiroi, retGasAsetsuSu);
				if (add != null)
				{
					ZatsuHiroi.Add(add);
				}
			}

		}

		/// <summary>
		/// Step.２ はり上（スターラップデータ作成）
		/// </summary>
		/// <param name="hariHiroi"></param>
		/// <param name="fukashiTakasa"></param>
		/// <param name="conL"></param>
		/// <param name="conKyodoCD"></param>
		private void createKisoHariUeMashiUchiStirrupData(UdtHariHiroi hariHiroi,
			decimal? fukashiTakasa, decimal? conL, string conKyodoCD, UdtHariListIndex hariListIndex)
		{
			// Same steps as the single-beam stirrup, except that keys are stamped first and places
			// come from the beam count.
			decimal? ret = 0;
			decimal retGasAsetsuSu = 0;

			//スターラップの雑拾いデータ生成
			UdtZatsuHiroi ret_Tandoku_step3 = new UdtZatsuHiroi();

			ret_Tandoku_step3.TORI_KEY = kariToriKey;
			ret_Tandoku_step3.HIROI_KEY = kariHiroiKey++;

			// 部材種別区分
			ret_Tandoku_step3.BUZAI_SHUBETSU_KBN = null;        // 後で書き換える
																// 鉄筋銘柄
			ret_Tandoku_step3.TEKIN_NM = hariMashiuchiKijun.ST_NM;
			// スパイラル区分
			ret_Tandoku_step3.SPIRAL_KBN = null;
			// 鉄筋材種CD
			ret_Tandoku_step3.TEKIN_ZAI_CD = null;

			switch (hariMashiuchiKijun.ST_KEI_TYPE)   // スターラップ径タイプ
			{
				// はり一覧の径
				case 0:
					ret_Tandoku_step3.TEKIN_KEI_1 = hariListIndex.CHUO_GAISHU_ST_KEI;
					break;
				// 固定値
				case 1:
					ret_Tandoku_step3.TEKIN_KEI_1 = hariMashiuchiKijun.ST_KOTEI_KEI;          //固定値
					break;
			}
			// 径２
			ret_Tandoku_step3.TEKIN_KEI_2 = null;
			// マイナス指示
			ret_Tandoku_step3.TEKIN_MINUS_SHIJI = null;


			// 鉄筋長
			switch (hariMashiuchiKijun.ST_LEN_TYPE)   // スターラップ鉄筋長タイプ
			{
				// 梁幅＋ふかし厚さ×２
				case 0:
					// Length type 0 uses beam width here plus twice the thickening: 0.4 m and 0.1
					// m give 600 mm.
					ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound((hariListIndex.HARI_HABA_METER * 1000) +     // 梁幅（ｍ）
																				(fukashiTakasa * 1000) * 2, 0);   // ふかし厚さ
					break;
				// ふかし厚さ
				case 1:
					ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound(fukashiTakasa * 1000, 0);     // ふかし厚さ *1000
					break;
				// ふかし厚さ×２
				case 2:
					ret_Tandoku_step3.TEKIN_LEN = (int)checkMRound(fukashiTakasa * 1000 * 2, 0); // ふかし厚さ
					break;
				// 計算式
				case 3:
					decimal? de1;
					decimal? de2;
					decimal? deLen;

					de1 = checkM_Round((hariMashiuchiKijun.ST_LEN_KEISU_1 * ret_Tandoku_step3.TEKIN_KEI_1) / 1000m, 2, 0);
					de2 = hariMashiuchiKijun.ST_LEN_KEISU_2;
					de2 = de2 / 1000m;
					deLen = (de1 + de2) * 1000;
					ret_Tandoku_step3.TEKIN_LEN = (int?)deLen;
					break;
			}
			ret_Tandoku_step3.TEI_LEN_SHIKI = hariMashiuchiKijun.ST_TEI_LEN_SHIKI;
			// 本数
			switch (hariMashiuchiKijun.ST_HON_TYPE)
			{
				case 0:
					// 梁長さ÷はり一覧のスターラップピッチの結果を切り上げて+1
					if (hariListIndex.CHUO_GAISHU_ST_PITCH_METER > 0 &&
						hariListIndex.CHUO_GAISHU_ST_PITCH_METER != null)
					{

						ret_Tandoku_step3.HON = (int)(checkM_Round(conL / hariListIndex.CHUO_GAISHU_ST_PITCH_METER, 0, 1) + 1);
					}
					else
					{
						ret_Tandoku_step3.HON = 0;
					}
					break;
				case 1:

					if (hariMashiuchiKijun.ST_HON_PITCH > 0)
					{
						// 梁長さ÷配置ピッチ＋１
						ret_Tandoku_step3.HON = (int)(checkM_Round(conL / (hariMashiuchiKijun.ST_HON_PITCH / 1000m), 0, 1) + 1);
					}
					else
					{
						ret_Tandoku_step3.HON = 0;
					}
					break;
			}
			// 箇所
			ret_Tandoku_step3.KASHO = hariHiroi.HARI_SU ?? 1;

			ret = calcTugiteKasho(ret_Tandoku_step3.TEKIN_KEI_1, ret_Tandoku_step3.TEKIN_LEN, hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI, conKyodoCD);

			retGasAsetsuSu = getGasAsetsuNum((ret_Tandoku_step3.TEKIN_KEI_1), ret.Value);

			if (ret > 0 && retGasAsetsuSu == 0)
			{
				// 対象長式
				if (hariMashiuchiKijun.ST_TGT_LEN_SHIKI != null)
				{
					ret_Tandoku_step3.TGT_LEN_SHIKI = hariMashiuchiKijun.ST_TGT_LEN_SHIKI;
				}
				else
				{
					ret_Tandoku_step3.TGT_LEN_SHIKI = RcCommonConstant.TEI_TSUGI_KIGO.TSUGU.ToString();
				}
				// 対象箇所数
				ret_Tandoku_step3.TGT_KASHO = ret;
			}
			//はり上 Step.2 (スターラップ) 
			ZatsuHiroi.Add(ret_Tandoku_step3);
			if (retGasAsetsuSu > 0)
			{
				//スターラップがガス圧接で継手箇所数が0以外の場合、継手部材を作成する
				var add = createKisoHariUeMashiUchiGasAsetsuData(ret_Tandoku_step3, retGasAsetsuSu);
				if (add != null)
				{
					ZatsuHiroi.Add(add);
				}
			}

		}

		/// <summary>
		/// Step.３ はり上（腹筋データ作成）
		/// </summary>
		/// <param name="hariHiroi"></param>
		/// <param name="fukashiTakasa"></param>
		/// <param name="conL"></param>
		/// <param name="conKyodoCD"></param>
		private void createKisoHariUeMashiUchiHarakinData(UdtHariHiroi hariHiroi,
			decimal? fukashiTakasa, decimal? conL, string conKyodoCD, UdtHariListIndex hariListIndex)
		{
			decimal? ret = 0;
			decimal retGasAsetsuSu = 0;

			//腹筋の雑拾いデータ生成
			UdtZatsuHiroi ret_Tandoku_step4 = new UdtZatsuHiroi();

			// The pitch type here uses the thickening for every case, doubled: thickness 0.2 m at
			// 100 mm gives 2 × 2 = 4 bars.
			switch (hariMashiuchiKijun.HARA_HON_TYPE)
			{
				// 固定値
				case 0:
					ret_Tandoku_step4.HON = hariMashiuchiKijun.HARA_KOTEI_HON;
					break;
				// ピッチ指定
				case 1:
					// ピッチが入力されている場合
					if (hariMashiuchiKijun.HARA_HON_PITCH > 0 &&
					   hariMashiuchiKijun.HARA_HON_PITCH != null)
					{
						//ふかし厚さ÷腹筋ピッチ×２
						ret_Tandoku_step4.HON = (int)checkM_Round(fukashiTakasa /
																  (hariMashiuchiKijun.HARA_HON_PITCH / 1000m),
																   0, 2) * 2;
					}
					else
					{
						ret_Tandoku_step4.HON = 0;
					}
					break;
			}

			if (ret_Tandoku_step4.HON == 0) return;

			// Keys are stamped only after the zero-count check, so a skipped web bar row consumes
			// no item key.
			ret_Tandoku_step4.TORI_KEY = kariToriKey;
			ret_Tandoku_step4.HIROI_KEY = kariHiroiKey++;

			// 部材種別区分
			ret_Tandoku_step4.BUZAI_SHUBETSU_KBN = null;        // 後で書き換える
																// 鉄筋銘柄
			ret_Tandoku_step4.TEKIN_NM = hariMashiuchiKijun.HARA_NM;
			// スパイラル区分
			ret_Tandoku_step4.SPIRAL_KBN = null;
			// 鉄筋材種CD
			ret_Tandoku_step4.TEKIN_ZAI_CD = null;

			switch (hariMashiuchiKijun.HARA_KEI_TYPE)   // 腹筋径タイプ
			{
				// はり一覧の腹筋径
				case 0:
					ret_Tandoku_step4.TEKIN_KEI_1 = hariListIndex.HARA_1_KEI;
					break;
				// 固定値
				case 1:
					ret_Tandoku_step4.TEKIN_KEI_1 = hariMashiuchiKijun.HARA_KOTEI_KEI;          //固定値
					break;
			}
			// 径２
			ret_Tandoku_step4.TEKIN_KEI_2 = null;
			// マイナス指示
			ret_Tandoku_step4.TEKIN_MINUS_SHIJI = null;

			// 鉄筋長さ = 梁長さ
			ret_Tandoku_step4.TEKIN_LEN = (int)checkMRound(conL * 1000, 0);
			// 定尺長式
			ret_Tandoku_step4.TEI_LEN_SHIKI = hariMashiuchiKijun.HARA_TEI_LEN_SHIKI;
			// 箇所
			ret_Tandoku_step4.KASHO = hariHiroi.HARI_SU ?? 1;

			ret = calcTugiteKasho(ret_Tandoku_step4.TEKIN_KEI_1, ret_Tandoku_step4.TEKIN_LEN, hariMashiuchiKijun.SHUKIN_TEI_LEN_SHIKI, conKyodoCD);

			retGasAsetsuSu = getGasAsetsuNum((ret_Tandoku_step4.TEKIN_KEI_1), ret.Value);

			if (ret > 0 && retGasAsetsuSu == 0)
			{
				// 対象長式
				if (hariMashiuchiKijun.HARA_TGT_LEN_SHIKI != null)
				{
					ret_Tandoku_step4.TGT_LEN_SHIKI = hariMashiuchiKijun.HARA_TGT_LEN_SHIKI;
				}
				else
				{
					ret_Tandoku_step4.TGT_LEN_SHIKI = RcCommonConstant.TEI_TSUGI_KIGO.TSUGU.ToString();
				}
				// 対象箇所数
				ret_Tandoku_step4.TGT_KASHO = ret;
			}

			//はり上 Step.3 (腹筋) 
			ZatsuHiroi.Add(ret_Tandoku_step4);
			if (retGasAsetsuSu > 0)
			{
				//腹筋がガス圧接で継手箇所数が0以外の場合、継手部材を作成する
				var add = createKisoHariUeMashiUchiGasAsetsuData(ret_Tandoku_step4, retGasAsetsuSu);

				if (add != null)
				{
					ZatsuHiroi.Add(add);
				}
			}

		}

		/// <summary>
		/// ガス圧接用の雑拾いデータを作成する
		/// </summary>
		/// <param name="beforeZatsuHiroi">主部材の雑拾いデータ</param>
		/// <param name="gasAsetsuKashoNum">箇所数</param>
		private UdtZatsuHiroi createKisoHariUeMashiUchiGasAsetsuData(UdtZatsuHiroi beforeZatsuHiroi, decimal gasAsetsuKashoNum)
		{

			// Unlike the single-beam variant, this joint row carries the current take-off key and
			// takes the next item key, but only when the count is above zero.
			UdtZatsuHiroi ret_Tandoku = new UdtZatsuHiroi();

			if (gasAsetsuKashoNum > 0)
			{
				ret_Tandoku.TORI_KEY = kariToriKey;
				ret_Tandoku.HIROI_KEY = kariHiroiKey++;
				// 部材種別区分
				ret_Tandoku.BUZAI_SHUBETSU_KBN = RcCommonConstant.BUZAI_SHUBETSU.KEITEI.ToString(); // 継手部材の区分を保存
																								   // 鉄筋銘柄
				ret_Tandoku.TEKIN_NM = null;
																							// スパイラル区分
				ret_Tandoku.SPIRAL_KBN = null;
				// 鉄筋材種CD
				ret_Tandoku.TEKIN_ZAI_CD = null;
																							// 鉄筋径１
				ret_Tandoku.TEKIN_KEI_1 = beforeZatsuHiroi.TEKIN_KEI_1;
				// 鉄筋径２
				ret_Tandoku.TEKIN_KEI_2 = null;
				// マイナス指示
				ret_Tandoku.TEKIN_MINUS_SHIJI = null;
				// 鉄筋長 なし
				ret_Tandoku.TEKIN_LEN = null;
				// 定尺長式
				ret_Tandoku.TEI_LEN_SHIKI = null;
				// 対象長式
				ret_Tandoku.TGT_LEN_SHIKI = null;
				// 対象箇所数
				ret_Tandoku.TGT_KASHO = gasAsetsuKashoNum;
				// 本数
				ret_Tandoku.HON = beforeZatsuHiroi.HON;
				// 箇所
				ret_Tandoku.KASHO = beforeZatsuHiroi.KASHO;
			}
			return ret_Tandoku;
		}

		/// <summary>
		/// 雑取り情報データを生成
		/// </summary>
		/// <param name="ZatsuToriInfo"></param>
		/// <param name="hariToriInfo"></param>
		/// <param name="hariHiroi"></param>
		/// <param name="inputKaiCD"></param>
		private void setKisoHariUeMashiUchiToriInfoData(UdtZatsuToriInfo ZatsuToriInfo, UdtHariToriInfo hariToriInfo, UdtHariHiroi hariHiroi, string inputKaiCD)
		{
			// Adds one take-off info row for each processed pickup, keyed with the current
			// take-off key so it matches that pickup's rows. The floor is the entered floor with
			// no end floor; the name and multiplier come from the beam take-off info, and the part
			// and type code come from the pickup.
			UdtZatsuToriInfo ret_Kizo = new UdtZatsuToriInfo();
			ret_Kizo.TORI_KEY = kariToriKey;
			ret_Kizo.BUI_MOJI = hariHiroi.BUI_MOJI;
			// 符号は最大7文字までとし、末尾に内々の記号を付ける
			int len = hariHiroi.KIGO.Count();
			if (len > 7) len = 7;
			// The symbol is cut to at most 7 characters and the inside/outside type character is
			// appended, the layout CreateTandokuMashiUchiMain splits; e.g. a 9-character symbol
			// becomes its first 7 plus the type character.
			ret_Kizo.KIGO = hariHiroi.KIGO.Substring(0, len) + RcCommonConstant.HUKASHI_KIGO.UCHIUCHI.ToString();
			ret_Kizo.KAI_CD_S = inputKaiCD;
			ret_Kizo.KAI_CD_E = null;
			ret_Kizo.TORI_NM = hariToriInfo.TORI_NM;
			ret_Kizo.TORI_BAISU = hariToriInfo.TORI_BAISU;
			ret_Kizo.KUTAI_KBN_CD = hariHiroi.KUTAI_KBN_CD;

			this.ZatsuToriInfo.Add(ret_Kizo);

		}

		/// <summary>
		/// はり上 コンクリートデータを設定
		/// </summary>
		/// <param name="zatsuHiroi"></param>
		/// <param name="hariHiroi"></param>
		/// <param name="fukashiTakasa"></param>
		/// <param name="conL"></param>
		/// <param name="conKyodoCD"></param>
		private void setKisoHariUeMashiUchiConData(UdtZatsuHiroi zatsuHiroi, UdtHariHiroi hariHiroi,
			decimal? fukashiTakasa, decimal? conL, string conKyodoCD, UdtHariListIndex hariListIndex)
		{
			// コンクリート

			// コンクリート強度CD
			zatsuHiroi.CON_KYODO_CD = conKyodoCD;

			// コンクリートマイナス指示
			zatsuHiroi.CON_MINUS_SHIJI = null;

			// コンクリート高さ       入力されたふかし厚さ
			zatsuHiroi.CON_TAKASA = (int?)(fukashiTakasa * 1000);

			// コンクリート幅       はり一覧の梁幅×１０００
			zatsuHiroi.CON_HABA = (int?)checkMRound(hariListIndex.HARI_HABA_METER * 1000, 0);

			// コンクリート長
			zatsuHiroi.CON_LEN = (int?)checkMRound(conL * 1000, 0);

			// コンクリート箇所
			// はり拾いの梁数　⇒　存在しない場合は「１」
			zatsuHiroi.CON_KASHO = hariHiroi.HARI_SU ?? 1;
		}

		/// <summary>
		/// はり上 型枠データを設定
		/// </summary>
		/// <param name="zatsuHiroi"></param>
		/// <param name="hariHiroi"></param>
		/// <param name="fukashiTakasa"></param>
		/// <param name="conL"></param>
		private void setKisoHariUeMashiUchiKatawakuData(UdtZatsuHiroi zatsuHiroi, UdtHariHiroi hariHiroi, decimal? fukashiTakasa, decimal? conL)
		{
			// 型枠
			zatsuHiroi.KATASHU_CD = null;
			// 型枠マイナス指示
			zatsuHiroi.WAKU_MINUS_SHIJI = null;

			// 型枠幅       ふかし厚さ × ２
			zatsuHiroi.WAKU_HABA = (int?)checkMRound((fukashiTakasa * 1000) * 2, 0);

			// 型枠長
			zatsuHiroi.WAKU_LEN = (int?)checkMRound(conL * 1000, 0);

			// 型枠箇所
			zatsuHiroi.WAKU_KASHO = hariHiroi.HARI_SU ?? 1;
		}


		/// <summary>
		/// 階コードから階の表示順序を取得する
		/// </summary>
		/// <param name="kaiCD"></param>
		private int? convertKaiCDtoKaiSEQ(string kaiCD)
		{
			// Codes are compared exactly, without the trimming used elsewhere; the first matching
			// floor's order number is returned, or the default when none matches.
			int? count = kaiKijun.AsParallel().Where(x => x.SUIHEI_KAI_CD == kaiCD).Select(x => x.KAI_SEQ).FirstOrDefault();
			return count;
		}

		/// <summary>
		/// はり一覧インデックス
		/// ※条件に合致しなかった場合、nullを返す
		/// </summary>
		/// <param name="buiMoji"></param>
		/// <param name="kaiSEQ"></param>
		/// <param name="kigo"></param>
		private UdtHariListIndex getDataFromHariListIndex(string buiMoji, int? kaiSEQ, string kigo)
		{
			// Turns the part text into a part code the same way CreateTandokuMashiUchiMain does,
			// treating null as empty, then finds a beam list entry by part code, floor order and
			// full symbol; unknown part text looks up part code 0.
			int buiCD = 0;

			if ((buiMoji ?? string.Empty).Trim() == RcDBValueConstant.BUI_CD.BASHO.ToString())
			{
				// 梁
				buiCD = (int)RcDBValueConstant.BUI_CD.BASHO;
			}
			else if ((buiMoji ?? string.Empty).Trim() == RcDBValueConstant.BUI_CD.HARI.ToString())
			{
				// 基礎梁
				buiCD = (int)RcDBValueConstant.BUI_CD.HARI;
			}
			else if ((buiMoji ?? string.Empty).Trim() == RcDBValueConstant.BUI_CD.HARI_TANASASHI.ToString())
			{
				// 梁・棚差し
				buiCD = (int)RcDBValueConstant.BUI_CD.HARI_TANASASHI;
			}
			else if ((buiMoji ?? string.Empty).Trim() == RcDBValueConstant.BUI_CD.HARI_TANASASHI_MULTI.ToString())
			{
				// 梁・棚差し（マルチ）
				buiCD = (int)RcDBValueConstant.BUI_CD.HARI_TANASASHI_MULTI;
			}

			UdtHariListIndex ret = hariListIndex.AsParallel().Where(
				x => x.BUI_CD == buiCD
					  && x.KAI_SEQ == kaiSEQ
					  && x.KIGO == kigo).FirstOrDefault();

			return ret;
		}

		/// <summary>
		/// はり取り情報・はり拾いごとに、はり上増し打ちの雑データを生成する
		/// </summary>
		public int CreateKisoHariUeMashiuchiMain()
		{
			//作成基準値から階を取得
			dataInputKai = (hariUeMashiuchiSakuseiKijunchi.KAI_CD ?? string.Empty).Trim();
			// The creation settings name the floor, concrete strength and added thickness; a blank
			// strength becomes null so each beam falls back to its beam list strength.
			dataInputConKyodo = hariUeMashiuchiSakuseiKijunchi.CON_KYODO_CD;

			// 結果の格納がブランクの場合　⇒　NULLを入れる
			if (string.IsNullOrWhiteSpace(dataInputConKyodo))
			{
				dataInputConKyodo = null;
			}

			//作成基準値から増し厚さを取得
			dataInputFukashiTakasa = hariUeMashiuchiSakuseiKijunchi.MASHI_ATSU / 1000m;
			// The thickness is kept in metres (e.g. 150 mm becomes 0.15); the floor's order number
			// drives both the range test and the beam list lookup.
			int? kaiSEQ = convertKaiCDtoKaiSEQ(dataInputKai);
			// 入力された階が取り情報の階範囲に含まれるものを取り情報ごとにまとめる
			var combineResult = hariToriInfo.Join(hariHiroi, x => new { x.TORI_KEY, x.INPUT_KBN }, y => new { y.TORI_KEY, y.INPUT_KBN }, (x, y) => new { x, y }).Where(d =>
			{
				// Take-off info and pickups are joined on take-off key and input type. A pair is
				// kept when the entered floor lies between the start floor and the end floor, or
				// equals the start floor when no end floor is found, and the kept pairs are
				// grouped per take-off info. A null order number makes the comparisons false, so
				// that pair is dropped.
				var startKaiSEQ = convertKaiCDtoKaiSEQ(d.x.KAI_CD_S);
				return startKaiSEQ <= kaiSEQ && kaiSEQ <= (convertKaiCDtoKaiSEQ(d.x.KAI_CD_E) ?? convertKaiCDtoKaiSEQ(d.x.KAI_CD_S));
			}).GroupBy(d => d.x, d => d.y).Select(g => g).ToArray();

			if (combineResult == null || combineResult.Count() == 0)
			{
				// When no take-off covers the floor, the method returns 1 without adding anything.
				return 1;
			}

			// 正常終了判定のフラグ true:正常終了 false:異常
			bool isSeijyo = true;
			// Within one take-off, pickups are processed in order and chained: the previous
			// pickup's right dimension and column width set the next pickup's left dimension.
			foreach (var hariHiroiInfo in combineResult)
			{
				// 前の梁拾いの右寸法
				decimal? maeMigiSunpo = 0;
				// 前の梁拾いの間柱幅寸法
				decimal? maeMahashiraHaba = 0;
				// 梁拾情報の数
				int count = hariHiroiInfo.Count();
				foreach (var hariHiroi in hariHiroiInfo)
				{
					// count runs down from the group size, so the first pickup sees size − 1 and
					// the last sees 0.
					count--;
					UdtZatsuToriInfo cloneObject2 = new UdtZatsuToriInfo();
					// A new row per pickup: the concrete step fills strength, height as thickness
					// × 1000 truncated by the cast (0.15 gives 150), width and length rounded to
					// millimetres, and places from the beam count; the formwork step sets width to
					// twice the thickness and length to the concrete length.
					UdtZatsuHiroi cloneObject = new UdtZatsuHiroi();
					UdtHariListIndex searchHariListIndex;

					// はり一覧の検索処理
					searchHariListIndex = getDataFromHariListIndex(hariHiroi.BUI_MOJI, kaiSEQ, hariHiroi.KIGO);

					// はり一覧が存在しない場合
					if (searchHariListIndex == null)
					{
						// A pickup with no beam list entry is skipped without advancing the
						// take-off key; the method then reports 2 at the end but keeps the rows
						// already built.
						isSeijyo = false;
						continue;
					}

					// スパン長
					decimal? span1;
					// The span in millimetres comes from the pickup, else from the take-off info,
					// else 0, and is converted to metres.
					if (hariHiroi.SPAN != null)
					{
						span1 = (decimal)hariHiroi.SPAN.Value / 1000m;
					}
					else if (hariHiroiInfo.Key.SPAN != null)
					{
						span1 = (decimal)hariHiroiInfo.Key.SPAN.Value / 1000m;
					}
					else
					{
						span1 = 0;
					}

					// 左寸法
					decimal? con_24 = (decimal)(hariHiroi.HIDARI_SUNPO ?? 0) / 1000m;
					// 右寸法
					decimal? con_18 = (decimal?)hariHiroi.MIGI_SUNPO / 1000m;
					// 間柱幅寸法
					decimal? con_16B;
					// The column width is chosen the same way: pickup first, then take-off info,
					// then 0.
					if (hariHiroi.HARI_MAHASHIRA_HABA_SUNPO != null)
					{
						con_16B = (decimal)hariHiroi.HARI_MAHASHIRA_HABA_SUNPO.Value / 1000m;
					}
					else if (hariHiroiInfo.Key.HARI_MAHASHIRA_HABA_SUNPO != null)
					{
						con_16B = (decimal)hariHiroiInfo.Key.HARI_MAHASHIRA_HABA_SUNPO.Value / 1000m;
					}
					else
					{
						con_16B = 0;
					}

					// 2つ目以降の梁拾いでは、前の間柱幅から前の右寸法を引いた値を左寸法とする
					if (count != hariHiroiInfo.Count() - 1)
					{
						// E.g. a previous column width of 0.6 m and a previous right dimension of
						// 0.3 m give a left dimension of 0.3 m; this replaces the entered left
						// dimension for every pickup after the first.
						con_24 = maeMahashiraHaba - maeMigiSunpo;
					}

					// 右寸法が未入力の場合、最後の梁拾いは0、それ以外は間柱幅の半分
					if (con_18 == null)
					{
						// A missing right dimension is 0 on the last pickup and half the column
						// width otherwise, e.g. 0.6 m gives 0.3 m.
						if (count == 0)
						{
							con_18 = 0;
						}
						else
						{
							con_18 = con_16B / 2;
						}
					}
					// These are stored before the next pickup reads them. E.g. span 6.0 m minus
					// left 0.3 and right 0.3 gives a concrete length of 5.4 m.
					maeMigiSunpo = con_18;
					maeMahashiraHaba = con_16B;

					// コンクリート長さ = スパン − 左寸法 − 右寸法
					dataInputConL = span1 - con_24 - con_18;

					// 雑取り情報
					setKisoHariUeMashiUchiToriInfoData(cloneObject2, hariHiroiInfo.Key, hariHiroi, dataInputKai);

					// コンクリート
					setKisoHariUeMashiUchiConData(cloneObject, hariHiroi, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo ?? searchHariListIndex.CON_KYODO_CD,
						searchHariListIndex);

					// 型枠
					setKisoHariUeMashiUchiKatawakuData(cloneObject, hariHiroi, dataInputFukashiTakasa, dataInputConL);


					// 増し厚さが最小増し厚さ以上の場合、鉄筋データも作成する
					if ((dataInputFukashiTakasa * 1000) >= hariMashiuchiKijun.MIN_MASHI_ATSU)
					{
						// When the thickness in millimetres reaches the minimum, the row holding
						// concrete and formwork becomes the main bar row, and stirrup and web bar
						// rows follow it; e.g. 100 mm against a minimum of 150 falls to the else
						// branch. Strength is the settings value, else the beam list value.
						createKisoHariUeMashiUchiTekinData(cloneObject, hariHiroi, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo ?? searchHariListIndex.CON_KYODO_CD, searchHariListIndex);
						createKisoHariUeMashiUchiStirrupData(hariHiroi, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo ?? searchHariListIndex.CON_KYODO_CD, searchHariListIndex);
						createKisoHariUeMashiUchiHarakinData(hariHiroi, dataInputFukashiTakasa, dataInputConL, dataInputConKyodo ?? searchHariListIndex.CON_KYODO_CD, searchHariListIndex);

					}
					else
					{
						// コンクリート・型枠のみ登録
						cloneObject.TORI_KEY = kariToriKey;
						// Without rebar, the concrete and formwork row is added alone with the
						// current take-off key and the next item key.
						cloneObject.HIROI_KEY = kariHiroiKey++;
						ZatsuHiroi.Add(cloneObject);
					}

					// Key追加
					kariToriKey += 1;
				}

			}
			// Any skipped pickup makes the result 2, even though the remaining pickups were
			// processed.
			if (!isSeijyo)
			{
				return 2;
			}
			return 0;
		}
		#endregion


		#region 丸め処理
		/// <summary>
		/// MROUNDによる丸め
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		private decimal checkMRound(decimal? target, int digit)
		{
			// A null target gives 0, so callers casting to int turn a missing length into 0 mm.
			// Otherwise CommonUtility.MRound rounds to the given digits.
			decimal ret = 0;
			if (target != null)
			{
				ret = CommonUtility.MRound(target.Value, digit);
			}
			return ret;
		}
		/// <summary>
		/// 桁数・種別指定による丸め
		/// </summary>
		/// <param name="dtarget"></param>
		/// <returns></returns>
		private decimal checkM_Round(decimal? dtarget, int iketa, int itype)
		{
			// 変数をセット
			decimal ret = 0;
			// The same null-to-0 rule applies here, with the digits and rounding type passed on to
			// CommonUtility.M_Round.
			if (dtarget != null)
			{
				ret = CommonUtility.M_Round(dtarget.Value, iketa, itype);
			}
			return ret;
		}
		#endregion
	}
}
