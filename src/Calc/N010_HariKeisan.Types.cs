/*
 * Declares the working vocabulary of the beam calculation class N010_HariKeisan and one method
 * that uses it. The nested class constr holds string codes and numeric constants, and the enums
 * give integer codes for positions, layers and targets; several enums share values 1, 2 and 3 for
 * left, centre and right. The structs typeCal, typeCal2, typeSlvTbl and typeYosetsuTbl are value
 * types that hold the figures of one calculation. calTetsuOther goes through sixteen "other
 * material" rows, HOKA_1 to HOKA_16. For each row with a diameter above zero it fills a new record
 * through CalOtherTekin and stores it with SetKeisanRecord.
 */
using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;


namespace K_RC_SERVER.Calc
{
    //******************************************
    //* @CLASS               汎用変換取込(梁計算)
    //* @NAME                N010_HariKeisan
    //* @NAMESPACE           ZALTALOR.Calc
    //* @EXTENDS             N000_KeisanKyotsu
    //* @VERSION             
    //* @DATE                2023/03/12
    //* @note
    //* <P>説明：梁計算クラスです。</P>
    //******************************************
    public partial class N010_HariKeisan : N000_KeisanKyotsu
    {

        #region 定数部

        /// <summary>
        /// 定数クラス
        /// </summary>
        private static class constr
        {

            /// <summary>SKEY_FIG:FIG(符号)　G:Gケタ筋(鉄筋名区分)　FB:FBケタ筋(鉄筋名区分)</summary>
            public const string FG = "FG";
            public const string G = "G";
            public const string FB = "FB";

            /// <summary>(鉄筋名区分)</summary>
            public const string B = "B";
            public const string S = "S";
            public const string W = "W";
            public const string BW = "BW";
            public const string FS = "FS";
            public const string C = "C";

            /// <summary>TEKIN:「A」端部定着　「D」カットオフ定着-切曲げ「E」　カットオフ定着-延長</summary>
            public const string TNB_A = "A";
            public const string TNB_D = "D";
            public const string TNB_E = "E";

            /// <summary>TEIKAN_KEIJO:B　「C」タイプ</summary>
            public const string TNB_B = "B";
            public const string TNB_C = "C";

            /// <summary>TNB_CD:F タイプ</summary>
            public const string TNB_F = "F";

            public const string TNB_NON = "";

            public const string KJ_NON = "";
            /// <summary>KEIJO_CD:A　標準端部形状</summary>
            public const string KJ_A = "A";
            /// <summary>KEIJO_CD:B　1回折曲げ</summary>
            public const string KJ_B = "B";

            public const string NON = "";
            /// <summary>
            /// S0 and sZero hold the same text "0", so a comparison against either one gives the
            /// same result.
            /// </summary>
            public const string S0 = "0";
            public const string sZero = "0";
            /// <summary>
            /// S1 to S7 are the digit strings "1" to "7" and are compared as text. "01" does not
            /// match S1, and an int 1 must be converted to a string before it can be compared with
            /// it.
            /// </summary>
            public const string S1 = "1";
            public const string S2 = "2";
            public const string S3 = "3";
            public const string S4 = "4";
            public const string S5 = "5";
            public const string S6 = "6";
            public const string S7 = "7";
            /// <summary>3段筋</summary>
            public const int IYOSHI_NO = 3;
            /// <summary>7:鉄筋名文字</summary>
            public const int ITEKIN_NAME_BUI = 7;
            /// <summary>3:鉄骨</summary>
            public const int ITETSU_BUZAI_CD = 3;
            /// <summary>1:コンクリート</summary>
            public const int ICON_BUZAI_CD = 1;
            /// <summary>2:型枠</summary>
            public const int IKATA_BUZAI_CD = 2;
            /// <summary>4:ガス圧接</summary>
            public const int IGAS_BUZAI_CD = 4;
            /// <summary>5:溶接金網</summary>
            public const int IYOSETSU_BUZAI_CD = 5;
            /// <summary>6:ワイヤーメッシュ</summary>
            public const int IWIREMESH_BUZAI_CD = 6;
            /// <summary>昇降筋補強コード</summary>
            public const string SYOSETSU_CODE = "D";
            /// <summary>0:鉄筋、1:PC鋼より線</summary>
            public const int ITEKIN_TYPE = 0;

            /// <summary>
            /// The M suffix makes DTEI_KEISU an exact decimal, so it multiplies with the decimal
            /// fields of typeCal and typeCal2 without a cast and without binary rounding.
            /// </summary>
            public const decimal DTEI_KEISU = 0.15M;
            /// <summary>@3.14</summary>
            public const decimal DPAI = 3.14M;
            /// <summary>18径以上×4</summary>
            public const int IKEI18 = 18;
            /// <summary>***止め方+1</summary>
            public const int ITOMEKATA_KASHO = 1;
            /// <summary>8:定着鉄板</summary>
            public const int ITEIPLATE_BUZAI_CD = 8;

            /// <summary>T</summary>
            public const string SKEY_T = "T";
            /// <summary>W</summary>
            public const string SKEY_W = "W";
            /// <summary>H</summary>
            public const string SKEY_H = "H";
            /// <summary>s_hari_left</summary>
            public const int IST_HIDARI = 1   ;
            /// <summary>s_hari_center</summary>
            public const int IST_CHUO = 2;
            /// <summary>s_hari_right</summary>
            public const int IST_MIGI = 3;

            /// <summary>1000.0m</summary>
            public const decimal D1000 = 1000.0M;

            /// <summary>RC</summary>
            public const int RC = 1;
            /// <summary>PC</summary>
            public const int PC = 2;

            /// <summary>簡単Ｍ入力-主筋負担入力のメモのMAX文字数</summary>
            public const string SSHUKIN_MEMO = "主筋＝";
            /// <summary>
            /// SHARAKIN_MEMO is the companion label to SSHUKIN_MEMO. Both are three-character
            /// strings ending in a full-width equals sign, not numbers, despite the summary above.
            /// </summary>
            public const string SHARAKIN_MEMO = "腹筋＝";
        }

        //'外周(0)か内周(1)か判定
        private enum eNAIGAI
        {
            外周 = 0,
            内周 = 1,
            // The names by which the other pieces test for the first pass of a stirrup (0: the
            // main stirrup of the ST arrays, or the one spiral of form 4); the second pass (1)
            // is the inner hoop of the STN arrays.
            外側 = 外周,
            SOTO = 外周,
            内側 = 外周,
            内側用 = 外周,
            UTI = 外周
        }

        /// <summary>
        /// eTEKIN_KBN starts at 1, so a value cast from an int 0 matches neither member.
        /// </summary>
        private enum eTEKIN_KBN
        {
            異形 = 1,
            丸鋼 = 2
        }


        private enum eAB_KBN
        {
            A = 1,
            B = 2
        }

        //*************************************************
        //'表示
        private enum eHABADOME_KBN
        {
            /// <summary>
            /// Each value is two digits. The tens digit is the group number in the member name, and
            /// the units digit is the position: 1 for 左, 2 for 中央, 3 for 右. These units match ePOS
            /// and the IST_HIDARI, IST_CHUO and IST_MIGI constants. For example, 右7 = 73 splits
            /// into group 7 and position 3. Not every group has all three positions: group 2 has
            /// only 1 and 2, group 9 has only 2 and 3, and P4 = 40 has units 0.
            /// </summary>
            左1 = 11,
            中央1 = 12,
            右1 = 13,
            左2 = 21,
            中央2 = 22,
            中央3 = 32,
            右3 = 33,
            P4 = 40,
            左5 = 51,
            中央5 = 52,
            右5 = 53,
            左6 = 61,
            中央6 = 62,
            右6 = 63,
            左7 = 71,
            中央7 = 72,
            右7 = 73,
            左8 = 81,
            中央8 = 82,
            中央9 = 92,
            右9 = 93
        }

        //'表示？
        private enum eDAN_KBN
        {
            /// <summary>
            /// Values 1 to 4 run 上1段, 上2段, 下2段, 下1段, so sorting by value walks the first two layers
            /// from the top face down to the bottom face. The third layers are added afterwards as
            /// 5 and 6 instead of being placed between them.
            /// </summary>
            上1段 = 1,
            上2段 = 2,
            下2段 = 3,
            下1段 = 4,
            上3段 = 5,
            下3段 = 6,
            /// <summary>
            /// 上段 and 下段 sit at 30 and 31, away from the per-layer range 1 to 6, so a range test
            /// for 1 to 6 never catches them.
            /// </summary>
            上段 = 30,
            下段 = 31
        }

        /// <summary>
        /// The two 縦補強筋 entries are numbered 1 and 2, and the single 横補強筋 entry follows as 3.
        /// </summary>
        private enum eHKKIN_KBN
        {
            縦補強筋1 = 1,
            縦補強筋2 = 2,
            横補強筋 = 3
        }

        //'*******************************************

        //'扁平主筋の位置
        private enum ePOS
        {
            /// <summary>
            /// ePOS uses the same 1, 2, 3 as IST_HIDARI, IST_CHUO and IST_MIGI and as the units
            /// digit of eHABADOME_KBN, so casting an int between these gives matching positions.
            /// </summary>
            左 = 1,
            中央  = 2,
            右  = 3
        }


        //'*** 頭かぶり、腹筋本数、主筋本数、スターラップ段数  計算終了位置変数  ***
        private struct typeCal
        {
            /// <summary>
            /// typeCal is a struct, so assigning it or passing it by value copies every field.
            /// Changes made to such a copy do not reach the original.
            /// </summary>
            public decimal dHariMabashiraLow;
            public decimal dHarisei;
            public int iEnd;
            public decimal dHariLen;
            public decimal dHanchiLenMeter;
            public decimal dSlabAtsuMeter;
            public decimal dSlabAtsuR;
            public decimal dSlabAtsuL;
            public decimal dSobanAtsuMeter;
            public decimal dSobanAtsuR;
            public decimal dSobanAtsuL;
            /// <summary>
            /// Unlike dSlabAtsuR and dSlabAtsuL, these two are nullable, so "no value" stays
            /// separate from 0; they must be tested with HasValue before .Value is read.
            /// </summary>
            public decimal? ddHFPCSlabAtsuR;
            public decimal? ddHFPCSlabAtsuL;
            public int iNShiji;
            public int iN;
            public int iMShiji;
            public int iM;
            public string sToriNm;
            public decimal dTopconAtsum;
            public decimal dJointHaba1m;
            public decimal dJointHaba2m;
            public decimal dJointL;
            public decimal dTgtKasho1;
            public decimal dTgtKasho2;
            public decimal dTgtKasho3;
            public decimal dTgtHaricho1;
            public decimal dTgtHaricho2;
            public string sTgtHarichoType;

            public int iHidariTnb;
            public int iMigiTnb;
            //'鉄筋名で引数に使用する
            public string sHariBuiCdToBuiMoji ;
            //'取込先鳥梁数量
            public int iToriHarisu;
        }

        /// <summary>
        /// typeCal2 is also a value type. A new instance has every decimal and int at 0 and every
        /// string field null until assigned.
        /// </summary>
        private struct typeCal2
        {
            public decimal dLCh;
            public decimal dRCh;
            public decimal dLA;
            public decimal dLB;
            public decimal d8D;
            public decimal d40D;
            public decimal dLA8D;
            public decimal dLB8D;
            public decimal dPlusA;
            public decimal dPlusB;
            //2018/11/02 ハイタンション筋止め筋　引き出し位置はワークシートに記憶 ↓
            public decimal dShukinTeiUwaYochoPlus;
            public decimal dShukinTeiShitaYochoPlus;
            //2018/11/02 ハイタンション筋止め筋　引き出し位置はワークシートに記憶 ↑
            public int iHcnt;
            public int iHPrev;
            public int iHNext;
            public string sConKyodoCd;
            public string sPCTeichakuL;
            public string sPCTeichakuR;
            public int iTekinNameID;

            public decimal dYocho;

            public decimal dSl_FK_U;
            public decimal dSl_FK_D;
            public decimal dSl_FK_L;
            public decimal dSl_FK_R;

            public int iCouplerKei;
            public decimal dCouplerLen;
            public decimal dHidariHashiraPlate;
            public decimal dMigiHashiraPlate;
            public string sTekinKbn;
            public string sPc;
            public string sPcsb;
        }
        /// <summary>
        /// typeSlvTbl keeps a material code, a diameter, a length and a count together in one
        /// value. Copying an array element of it gives a separate copy.
        /// </summary>
        private struct typeSlvTbl
        {
            public string sZai;
            public int iKei;
            public decimal dTekinLen;
            public int iHon;
        }
        /// <summary>
        /// typeYosetsuTbl is a struct, so an array of it starts with every quantity, diameter,
        /// place count and multiplier at 0.
        /// </summary>
        private struct typeYosetsuTbl
        {
            //'--------------------------
            //'溶接金網 :：上ぶんちん、下ぶんちんが入る
            //'--------------------------
            public string sYOSETSU_CD;
            /// <summary>
            /// dYOSETSU_SURYO, dYOSETSU_HON_1 and dYOSETSU_HON_2 are decimal, while diameter, place
            /// count and multiplier are int, so multiplying a count by iYOSETSU_BAISU mixes decimal
            /// with int and the result is decimal.
            /// </summary>
            public decimal dYOSETSU_SURYO;
            public int iYOSETSU_KEI;
            public int iYOSETSU_KASHO;
            public decimal dYOSETSU_HON_1;
            public decimal dYOSETSU_HON_2;
            public int iYOSETSU_BAISU;
        };


        /// <summary>
        /// Values run from 1 to 71 without gaps, but the member-type order is not the same in every
        /// block. The first block goes G, B, FB, FG, while the layered and centre blocks go G, B,
        /// FG, FB. An offset that works in one block does not carry over to another.
        /// </summary>
        private enum eTEI_TGT
        {
            /// <summary>
            /// Each of the first four groups of four lists the targets in the order SHU_UWA,
            /// SUI_UWA, SHU_SHITA, SUI_SHITA. For example, FB_SUI_SHITA_TEI = 8 + 4 = 12.
            /// </summary>
            G_SHU_UWA_TEI   =1,
            G_SUI_UWA_TEI   =2,
            G_SHU_SHITA_TEI =3,
            G_SUI_SHITA_TEI =4,
            B_SHU_UWA_TEI   =5,
            B_SUI_UWA_TEI   =6,
            B_SHU_SHITA_TEI =7,
            B_SUI_SHITA_TEI =8,
            FB_SHU_UWA_TEI   =9,
            FB_SUI_UWA_TEI   =10,
            FB_SHU_SHITA_TEI =11,
            FB_SUI_SHITA_TEI =12,
            FG_SHU_UWA_TEI =13,
            FG_SUI_UWA_TEI =14,
            FG_SHU_SHITA_TEI =15,
            FG_SUI_SHITA_TEI =16,
            /// <summary>
            /// The 腹筋 entries are not paired next to each other: IBARI has 17 and 22, KBARI has 18
            /// and 21.
            /// </summary>
            IBARI_HARA_TEI  =17,
            KBARI_HARA_TGT =    18,
            KATA_HARI_UWA_TEI =19,
            KATA_HARI_SHITA_TEI =20,
            KBARI_HARA_TEI  =21,
            IBARI_HARA_TGT =22,
            /// <summary>
            /// From 23 to 54 each member type has eight values starting at G 23, B 31, FG 39, FB
            /// 47. Inside each block, DB and RB alternate across the layer order of eDAN_KBN 1 to
            /// 4. So value = start + 2 × (layer − 1) + (1 for RB). For example, B_SHITA_2DAN_YOT_RB
            /// = 31 + 2 × 2 + 1 = 36.
            /// </summary>
            G_UWA_1DAN_YOT_DB = 23,
            G_UWA_1DAN_YOT_RB = 24,
            G_UWA_2DAN_YOT_DB = 25,
            G_UWA_2DAN_YOT_RB = 26,
            G_SHITA_2DAN_YOT_DB = 27,
            G_SHITA_2DAN_YOT_RB = 28,
            G_SHITA_1DAN_YOT_DB = 29,
            G_SHITA_1DAN_YOT_RB = 30,
            B_UWA_1DAN_YOT_DB = 31,
            B_UWA_1DAN_YOT_RB = 32,
            B_UWA_2DAN_YOT_DB = 33,
            B_UWA_2DAN_YOT_RB = 34,
            B_SHITA_2DAN_YOT_DB = 35,
            B_SHITA_2DAN_YOT_RB = 36,
            B_SHITA_1DAN_YOT_DB = 37,
            B_SHITA_1DAN_YOT_RB = 38,
            FG_UWA_1DAN_YOT_DB = 39,
            FG_UWA_1DAN_YOT_RB = 40,
            FG_UWA_2DAN_YOT_DB = 41,
            FG_UWA_2DAN_YOT_RB = 42,
            FG_SHITA_2DAN_YOT_DB = 43,
            FG_SHITA_2DAN_YOT_RB = 44,
            FG_SHITA_1DAN_YOT_DB = 45,
            FG_SHITA_1DAN_YOT_RB = 46,
            FB_UWA_1DAN_YOT_DB = 47,
            FB_UWA_1DAN_YOT_RB = 48,
            FB_UWA_2DAN_YOT_DB = 49,
            FB_UWA_2DAN_YOT_RB = 50,
            FB_SHITA_2DAN_YOT_DB = 51,
            FB_SHITA_2DAN_YOT_RB = 52,
            FB_SHITA_1DAN_YOT_DB = 53,
            FB_SHITA_1DAN_YOT_RB = 54,
            /// <summary>
            /// The centre entries 55 to 62 alternate UWA and SHITA for G, B, FG, FB.
            /// </summary>
            G_UWA_CENTER_YOT = 55,

            G_SHITA_CENTER_YOT  =56,
            B_UWA_CENTER_YOT    =57,
            B_SHITA_CENTER_YOT  =58,
            FG_UWA_CENTER_YOT   =59,
            FG_SHITA_CENTER_YOT =60,
            FB_UWA_CENTER_YOT   =61,
            FB_SHITA_CENTER_YOT =62,
            /// <summary>
            /// The TGT entries 63 to 70 follow the same UWA/SHITA and G, B, FG, FB pattern as the
            /// centre entries. IBARI_CHUO_ST_TGT at 71 ends the range.
            /// </summary>
            G_UWA_TGT           =63,
            G_SHITA_TGT         =64,
            B_UWA_TGT           =65,
            B_SHITA_TGT         =66,
            FG_UWA_TGT          =67,
            FG_SHITA_TGT        =68,
            FB_UWA_TGT         =69,
            FB_SHITA_TGT       =70   ,
            IBARI_CHUO_ST_TGT   =71

        }
        /// <summary>
        /// Odd values are IPAN and even values are SAIJO, in pairs for SHU_UWA, SUI_UWA, SHU_SHITA
        /// and SUI_SHITA. For example, SAIJO_SUI_SHITA_PLATE_TEI = 8.
        /// </summary>
        private enum eTEI_TGT2
        {
            IPAN_SHU_UWA_PLATE_TEI =    1,
            SAIJO_SHU_UWA_PLATE_TEI =   2,
            IPAN_SUI_UWA_PLATE_TEI =    3,
            SAIJO_SUI_UWA_PLATE_TEI  =  4,
            IPAN_SHU_SHITA_PLATE_TEI =  5,
            SAIJO_SHU_SHITA_PLATE_TEI = 6,
            IPAN_SUI_SHITA_PLATE_TEI  = 7,
            SAIJO_SUI_SHITA_PLATE_TEI = 8

        }

        /// <summary>
        /// 無 takes 4 here, while in e材種 無 is 2, so the two enums cannot be compared through their
        /// int values.
        /// </summary>
        private enum e取込元
        {
            内端 = 1,
            中央 = 2,
            外端 = 3,
            無 = 4
        }

        private enum e材種
        {
            有 = 1,
            無 = 2,
        }

        /// <summary>
        /// 左, 中央 and 右 keep the values 1, 2 and 3 used by ePOS. 前右 = 0 and 次左 = 4 extend that range
        /// by one position on each side.
        /// </summary>
        private enum e取込先
        {
            前右 = 0,
            左 = 1,
            中央 = 2,
            右 = 3,
            次左 = 4,
        }

        /// <summary>
        /// These values are one higher than ePOS (左 is 2 here and 1 there), because 1 is taken by
        /// 全断面同じ. Converting between the two needs a shift by one.
        /// </summary>
        private enum eST_TYPE
        {
            全断面同じ = 1,
            左 = 2,
            中央 = 3,
            右 = 4
        }

        /// <summary>
        /// 両端 is 3, the sum of 上端 1 and 下端 2. The enum has no Flags attribute, so that sum is just
        /// its number.
        /// </summary>
        private enum e設定区分
        {
            上端 = 1,
            下端 = 2,
            両端 = 3
        }

        /// <summary>
        /// 左 = 1 and 右 = 3 match ePOS and e取込先. 左右端部 = 5 sits outside every range those enums use.
        /// </summary>
        private enum eLR
        {
            左 = 1,
            右 = 3,
            左右端部 = 5
        }
        #endregion

        /// <summary>
        /// 梁鉄筋印字項目と追加印字項目の計算
        /// </summary>
        private void calTetsuOther()
        {
            // The local constant L hides the class member of the same name inside this method,
            // which is why the member is written this.L below. The W and H keys have the same text
            // as constr.SKEY_W and constr.SKEY_H.
            const string W = "W";
            const string H = "H";
            const string L = "L";

            // 梁幅 梁成 を指定記号にセット
            Dictionary<string, decimal> dIn = new Dictionary<string, decimal>();
            // Dictionary.Add throws on a repeated key. The three keys are distinct constants, so
            // all three adds succeed. Width and height are read through .Value, so they must be
            // set before this method is called.
            dIn.Add(W, this.L.HARI_HABA_METER.Value);
            dIn.Add(H, this.L.HARI_SEI_METER.Value);
            // The length comes from sCal.dHariLen, so this method gives a real length only after
            // that field has been filled earlier in the calculation. Otherwise it passes whatever
            // sCal holds.
            dIn.Add(L, sCal.dHariLen);

            // ─────────────────────────────────────
            // 梁入力鉄筋系　梁入力フォームのその他材料、その他材料算出画面のみとなる
            // 今後チーム様の判断により、項目を追加する事があるのでその時は番号を追加する
            for (int i = 1; i <= 16; i++)
            {

                // These locals are declared inside the loop, so every row starts from "" and 0,
                // and nothing from the previous row carries into the next one.
                string sKumiawase = "";       //組み合わせ　チーム未定義のため、担当が入力したものをセットするようにしておく。
                string sHinnames = "";        //印字鉄筋名（直接入力）
                int iKei = 0;            //径

                string sLengthShik = "";      //長さ式
                string sTeiLength1Shik = "";  //定着 長さ式
                string sTegtLength1Shik = ""; //定着対象長さ 長さ式
                int iHon = 0;            //本数
                string sPitchShik = "";      //ピッチ長さ式
                decimal dPitchMeter = 0;     //ピッチ長さ

                // The switch picks the HOKA field set whose number equals i. Adding a seventeenth
                // row needs both a new case and a higher loop bound.
                switch (i)
                {
                    // Row 1 reads HOKA_1 fields; every case below follows this same pattern for
                    // its own number.
                    case 1:
                        //1行目入力可能
                        sHinnames = this.L.HOKA_1_NM;
                        sKumiawase = this.L.HOKA_1_ZAI_CD;
                        iKei = (int)this.L.HOKA_1_KEI;
                        sLengthShik = this.L.HOKA_1_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_1_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_1_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_1_HON;
                        sPitchShik = this.L.HOKA_1_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_1_PITCH_METER;
                        break;

                    case 2:
                        //2行目入力可能+3行目・・・も入力可能
                        sHinnames = this.L.HOKA_2_NM;
                        sKumiawase = this.L.HOKA_2_ZAI_CD;
                        iKei = (int)this.L.HOKA_2_KEI;
                        sLengthShik = this.L.HOKA_2_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_2_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_2_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_2_HON;
                        sPitchShik = this.L.HOKA_2_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_2_PITCH_METER;
                        break;
                    case 3:
                        sHinnames = this.L.HOKA_3_NM;
                        sKumiawase = this.L.HOKA_3_ZAI_CD;
                        iKei = (int)this.L.HOKA_3_KEI;
                        sLengthShik = this.L.HOKA_3_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_3_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_3_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_3_HON;
                        sPitchShik = this.L.HOKA_3_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_3_PITCH_METER;
                        break;

                    case 4:
                        sHinnames = this.L.HOKA_4_NM;
                        sKumiawase = this.L.HOKA_4_ZAI_CD;
                        iKei = (int)this.L.HOKA_4_KEI;
                        sLengthShik = this.L.HOKA_4_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_4_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_4_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_4_HON;
                        sPitchShik = this.L.HOKA_4_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_4_PITCH_METER;
                        break;
                    case 5:
                        sHinnames = this.L.HOKA_5_NM;
                        sKumiawase = this.L.HOKA_5_ZAI_CD;
                        iKei = (int)this.L.HOKA_5_KEI;
                        sLengthShik = this.L.HOKA_5_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_5_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_5_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_5_HON;
                        sPitchShik = this.L.HOKA_5_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_5_PITCH_METER;
                        break;
                    case 6:
                        sHinnames = this.L.HOKA_6_NM;
                        sKumiawase = this.L.HOKA_6_ZAI_CD;
                        iKei = (int)this.L.HOKA_6_KEI;
                        sLengthShik = this.L.HOKA_6_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_6_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_6_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_6_HON;
                        sPitchShik = this.L.HOKA_6_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_6_PITCH_METER;
                        break;
                    case 7:
                        sHinnames = this.L.HOKA_7_NM;
                        sKumiawase = this.L.HOKA_7_ZAI_CD;
                        iKei  = (int)this.L.HOKA_7_KEI;
                        sLengthShik= this.L.HOKA_7_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_7_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_7_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_7_HON;
                        sPitchShik= this.L.HOKA_7_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_7_PITCH_METER;
                        break;
                    case 8:
                        sHinnames = this.L.HOKA_8_NM;
                        sKumiawase = this.L.HOKA_8_ZAI_CD;
                        iKei = (int)this.L.HOKA_8_KEI;
                        sLengthShik= this.L.HOKA_8_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_8_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_8_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_8_HON;
                        sPitchShik= this.L.HOKA_8_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_8_PITCH_METER;
                        break;
                    case 9:
                        sHinnames = this.L.HOKA_9_NM;
                        sKumiawase = this.L.HOKA_9_ZAI_CD;
                        iKei = (int)this.L.HOKA_9_KEI;
                        sLengthShik= this.L.HOKA_9_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_9_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_9_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_9_HON;
                        sPitchShik= this.L.HOKA_9_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_9_PITCH_METER;
                        break;
                    case 10:
                        sHinnames = this.L.HOKA_10_NM;
                        sKumiawase = this.L.HOKA_10_ZAI_CD;
                        iKei = (int)this.L.HOKA_10_KEI;
                        sLengthShik= this.L.HOKA_10_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_10_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_10_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_10_HON;
                        sPitchShik= this.L.HOKA_10_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_10_PITCH_METER;
                        break;
                    case 11:
                        sHinnames = this.L.HOKA_11_NM;
                        sKumiawase = this.L.HOKA_11_ZAI_CD;
                        iKei = (int)this.L.HOKA_11_KEI;
                        sLengthShik= this.L.HOKA_11_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_11_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_11_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_11_HON;
                        sPitchShik= this.L.HOKA_11_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_11_PITCH_METER;
                        break;
                    case 12:
                        sHinnames = this.L.HOKA_12_NM;
                        sKumiawase = this.L.HOKA_12_ZAI_CD;
                        iKei = (int)this.L.HOKA_12_KEI;
                        sLengthShik= this.L.HOKA_12_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_12_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_12_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_12_HON;
                        sPitchShik= this.L.HOKA_12_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_12_PITCH_METER;
                        break;
                    case 13:
                        sHinnames = this.L.HOKA_13_NM;
                        sKumiawase = this.L.HOKA_13_ZAI_CD;
                        iKei = (int)this.L.HOKA_13_KEI;
                        sLengthShik= this.L.HOKA_13_LEN_SHIKI;
                        sTeiLength1Shik= this.L.HOKA_13_TEI_LEN_SHIKI;
                        sTegtLength1Shik= this.L.HOKA_13_TGT_LEN_SHIKI;
                        iHon= (int)this.L.HOKA_13_HON;
                        sPitchShik= this.L.HOKA_13_PITCH_LEN_SHIKI;
                        dPitchMeter= (decimal)this.L.HOKA_13_PITCH_METER;
                        break;
                    case 14:
                        sHinnames = this.L.HOKA_14_NM;
                        sKumiawase = this.L.HOKA_14_ZAI_CD;
                        iKei = (int)this.L.HOKA_14_KEI;
                        sLengthShik = this.L.HOKA_14_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_14_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_14_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_14_HON;
                        sPitchShik = this.L.HOKA_14_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_14_PITCH_METER;
                        break;
                    case 15:
                        sHinnames = this.L.HOKA_15_NM;
                        sKumiawase = this.L.HOKA_15_ZAI_CD;
                        iKei = (int)this.L.HOKA_15_KEI;
                        sLengthShik = this.L.HOKA_15_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_15_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_15_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_15_HON;
                        sPitchShik = this.L.HOKA_15_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_15_PITCH_METER;
                        break;
                    case 16:
                        sHinnames = this.L.HOKA_16_NM;
                        sKumiawase = this.L.HOKA_16_ZAI_CD;
                        iKei = (int)this.L.HOKA_16_KEI;
                        sLengthShik = this.L.HOKA_16_LEN_SHIKI;
                        sTeiLength1Shik = this.L.HOKA_16_TEI_LEN_SHIKI;
                        sTegtLength1Shik = this.L.HOKA_16_TGT_LEN_SHIKI;
                        iHon = (int)this.L.HOKA_16_HON;
                        sPitchShik = this.L.HOKA_16_PITCH_LEN_SHIKI;
                        dPitchMeter = (decimal)this.L.HOKA_16_PITCH_METER;
                        break;

                    // With i limited to 1 to 16 this branch is not reached. If it were, iKei would
                    // stay 0 and the row would be skipped below.
                    default:
                        break;
                }
                // The diameter decides whether a row counts. A row whose HOKA diameter is 0
                // creates no record, whatever name, length formula or count it holds.
                if (iKei > 0)
                {
                    // A fresh record is taken for each qualifying row, so rows never share a
                    // record.
                    UdtKeisan udKei = getHariKeisanRrecord();
                    // CalOtherTekin fills udKei using the concrete code, the W, H and L values in
                    // dIn, the row's name, material code, diameter, the three length formulas,
                    // count, pitch formula and pitch in metres. The literal 1 and the TORI_BAISU
                    // value, passed through retZeroToOne, are also passed in.
                    CalOtherTekin(udKei, this.L.CON_KYODO_CD, dIn, 1, retZeroToOne(T.TORI_BAISU.Value).Value, sHinnames, sKumiawase, iKei, sLengthShik, sTeiLength1Shik, sTegtLength1Shik, iHon, sPitchShik, dPitchMeter);
                    // The record is stored only after CalOtherTekin has filled it. For example, if
                    // only rows 2 and 5 have a diameter, exactly two records are stored, in that
                    // order.
                    SetKeisanRecord(udKei);
                }
            }
        }
    }
}
