/*
 * Stages per-part work entries in listYHﾜｰｸ and then turns them into calculation rows and detail
 * rows. setDataYukaHanyoList copies the values of recY.rHan onto recY and fills the print flag and
 * part letters of recY.wYswk, which getYukaHanyowk later reads when it builds an entry.
 * setAddYukaHanyoListWork appends an entry only when neither keisanYukaShiryoKeisan nor
 * keisanYukaShiryoTekinMeisai already holds the same part code, symbol and sequence pair.
 * setAddYSListMain reads the staged entries back within sequence ranges. Entries with a nonzero
 * diameter become detail rows through setAddYSTekinmeisai, and the rest become calculation rows
 * through setAddYSKeisan, each built on the template that setInitYSKRecord fills.
 */
using System;
using System.Linq;
using System.ServiceModel;
using SYMETEC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.Utility;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_SERVER_LIB;
using CommonUtility = K_RC_COMMON_LIB.Utility.CommonUtility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// [N010]床・油それ以外の有価集計計算クラス
    /// </summary>
    /// <remarks></remarks>
    public partial class N010_YukaShiryoKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 床・油韓用の計算ワークデータを格納する
        /// </summary>
        /// <param name="recY">計算ワーク用データ</param>
        /// <remarks></remarks>
        private void setDataYukaHanyoList(ref _typYhlPrc recY)
        {
            //共通 - 牛尻数
            recY.KATASHU_CD = recY.rHan.KATASHU_CD;
            //共通 - 施工区分 
            recY.KATA_SHIJI_KBN = recY.rHan.KATA_SHIJI_KBN;
            //共通 - 温度
            recY.ATSU = recY.rHan.ATSU;
            //共通 - 面積
            recY.SHIRYO_MENSEKI = recY.rHan.SHIRYO_MENSEKI;
            //共通 - 入り口(枠内長さ)
            recY.KOGUCHI_WAKU_LEN = recY.rHan.KOGUCHI_WAKU_LEN;
            //共通 - 名称
            recY.NM = recY.rHan.NM;
            //共通 - 適用財
            recY.TEKIN_ZAI_CD = recY.rHan.TEKIN_ZAI_CD;
            //共通 - 径
            recY.KEI = recY.rHan.KEI;
            //共通 - 長さ(枠外長さ)
            recY.TEKIN_LEN = recY.rHan.TEKIN_LEN;
            //共通 - 定着判定式
            recY.TEI_LEN_SHIKI = recY.rHan.TEI_LEN_SHIKI;
            //共通 - 判定加長判定式
            recY.TGT_LEN_SHIKI = recY.rHan.TGT_LEN_SHIKI;
            //共通 - 被りが条数
            recY.TGT_KASHO = recY.rHan.TGT_KASHO;
            //共通 - 本
            recY.HON = recY.rHan.HON;
            //共通 - 支点間
            recY.BAISU = recY.rHan.BAISU;

            //床・油韓用の計算ワーク用フィールド
            //　記号印
            recY.wYswk.KIGO_PRINT_FLG = recY.rHan.KIGO_PRINT_FLG;
            //　集計部材名
            if (CommonUtility.IsNullSpace(recY.rHan.SHUKEI_BUI_MOJI) != "")
            {
                // An explicit summary part letter on the source record takes priority, and the
                // letter derived from BUI_MOJI is used only when it is blank.
                recY.wYswk.SHUKEI_BUI_MOJI = recY.rHan.SHUKEI_BUI_MOJI;
            }
            else
            {
                // IsNullSpace is compared with "" throughout, so a blank BUI_MOJI lands in the ""
                // case. Letters other than the four listed leave wYswk.SHUKEI_BUI_MOJI as it was.
                switch (CommonUtility.IsNullSpace(recY.rHan.BUI_MOJI))
                {
                    // A blank or "S" part letter both map to "S".
                    case "":
                    case "S":
                        recY.wYswk.SHUKEI_BUI_MOJI = "S";
                        break;
                    // "T" is grouped with "FS". For example, BUI_MOJI "T" with no summary letter
                    // gives SHUKEI_BUI_MOJI "FS".
                    case "T":
                    case "FS":
                        recY.wYswk.SHUKEI_BUI_MOJI = "FS";
                        break;
                }
            }
            //　部材名
            recY.wYswk.BUI_MOJI = recY.wHan.BUI_MOJI;
        }

        /// <summary>
        /// 床・油韓用の計算ワークデータを設定し、返す
        /// </summary>
        /// <param name="recY">集計・調書作成情報</param>
        /// <param name="iSKey">シーケンス</param>
        /// <returns>床・油韓置場ワーク</returns>
        /// <remarks></remarks>
        private _typYhlwk getYukaHanyowk(_typYhlPrc recY, int iSKey)
        {
            // Builds a fresh entry that holds no reference back to recY.wYswk, so later changes to
            // the work fields do not reach entries already in listYHﾜｰｸ.
            _typYhlwk recYhlwk = new _typYhlwk();

            //シーケンス
            recYhlwk.KEY = iSKey;
            // Nullable work fields collapse here (SEQ, ATSU, lengths, KEI, counts to 0, and the
            // print flag to false). Later code therefore tests for 0 rather than null, so an unset
            // value and an explicit zero are treated the same.
            recYhlwk.SEQ = recY.wYswk.SEQ ?? 0;
            //部材記号
            recYhlwk.BUI_MOJI = recY.wYswk.BUI_MOJI;
            //記号
            recYhlwk.KIGO = recY.wYswk.KIGO;
            //開始工区
            recYhlwk.KAI_CD_S = recY.wYswk.KAI_CD_S;
            //終了工区
            recYhlwk.KAI_CD_E = recY.wYswk.KAI_CD_E;
            //区分
            recYhlwk.CON_KYODO_CD = recY.wYswk.CON_KYODO_CD;
            //牛尻数
            recYhlwk.KATASHU_CD = recY.wYswk.KATASHU_CD;
            //牛尻施工区分
            recYhlwk.KATA_SHIJI_KBN = recY.wYswk.KATA_SHIJI_KBN;
            //温度
            recYhlwk.ATSU = recY.wYswk.ATSU ?? 0;
            //枠内長さ
            recYhlwk.SHIRYO_MENSEKI = recY.wYswk.SHIRYO_MENSEKI ?? 0;
            //入り口
            recYhlwk.KOGUCHI_WAKU_LEN = recY.wYswk.KOGUCHI_WAKU_LEN ?? 0;
            //名称
            recYhlwk.NM = recY.wYswk.NM;
            //適用財
            recYhlwk.TEKIN_ZAI_CD = recY.wYswk.TEKIN_ZAI_CD;
            //径
            recYhlwk.KEI = recY.wYswk.KEI ?? 0;
            //長さ
            recYhlwk.TEKIN_LEN = recY.wYswk.TEKIN_LEN ?? 0;
            //定着判定式
            recYhlwk.TEI_LEN_SHIKI = recY.wYswk.TEI_LEN_SHIKI;
            //加長判定式
            recYhlwk.TGT_LEN_SHIKI = recY.wYswk.TGT_LEN_SHIKI;
            //被りが条数
            recYhlwk.TGT_KASHO = recY.wYswk.TGT_KASHO ?? 0;
            //本数
            recYhlwk.HON = recY.wYswk.HON ?? 0;
            //支点間
            recYhlwk.BAISU = recY.wYswk.BAISU ?? 0;

            //記号印
            recYhlwk.KIGO_PRINT_FLG = recY.wYswk.KIGO_PRINT_FLG ?? false;
            //集計部材名
            recYhlwk.SHUKEI_BUI_MOJI = recY.wYswk.SHUKEI_BUI_MOJI;

            //下記の項目はwYswk(床・油韓置場ワーク)にはセットしない
            //部材コード
            recYhlwk.iBuiCd = recY.iChkBuiCd;
            //開始端区間
            recYhlwk.iKaiSeq1 = recY.iChkKai1;
            //終了端区間
            recYhlwk.iKaiSeq2 = recY.iChkKai2;
            //グループ順序
            recYhlwk.iｸﾞﾙｰﾌﾟSEQ = recY.iｸﾞﾙｰﾌﾟSEQ;

            // The part code, the two sequences and the group order come from the recY check fields
            // rather than wYswk. These are the keys that setAddYSListMain and setInitYSKRecord
            // filter on.
            return recYhlwk;
        }

        /// <summary>
        /// 床・油韓用の計算ワークデータを作成する
        /// </summary>
        /// <param name="recY">集計・調書作成情報</param>
        /// <param name="iSKey">シーケンス</param>
        /// <returns>True(エラー) or False(正常)</returns>
        /// <remarks></remarks>
        private bool setAddYukaHanyoListWork(_typYhlPrc recY, ref int iSKey)
        {
            // The return value reads true for a rejected key and false when the entry was added.
            bool flgReturn = false;

            //① 床・油韓置場ワークにデータを設定する
            int iCountYukaHanyo = keisanYukaShiryoKeisan
                .Where(L => (L.BUI_CD == recY.iChkBuiCd) && (L.KIGO == recY.sChkKigo) && ((L.KAI_SEQ_S == recY.iChkKai1) && (L.KAI_SEQ_E == recY.iChkKai2)))
                .Select(L => new { L.BUI_CD, L.KIGO, L.KAI_SEQ_S, L.KAI_SEQ_E })
                .Distinct()
                .Count();

            // The Where clause already fixes every field of the distinct key, so the count can
            // only be 0 or 1. Any match means the key was already calculated and the method
            // reports true.
            if (iCountYukaHanyo == 0)
            {
                // This is the same key test against the detail rows, which setAddYSTekinmeisai
                // fills. A key already present in either result list is not staged again.
                var lDistinct = keisanYukaShiryoTekinMeisai
                    .Where(L => (L.BUI_CD == recY.iChkBuiCd) && (L.KIGO == recY.sChkKigo) && ((L.KAI_SEQ_S == recY.iChkKai1) && (L.KAI_SEQ_E == recY.iChkKai2)))
                    .Select(L => new { L.BUI_CD, L.KIGO, L.KAI_SEQ_S, L.KAI_SEQ_E })
                    .Distinct()
                    .Count();

                // Only here is iSKey changed. Rejected keys leave it untouched, so the keys of
                // staged entries stay consecutive.
                if (lDistinct == 0)
                {
                    // The increment comes before the build, so with iSKey at 0 the new entry gets
                    // KEY 1. Because iSKey is passed by ref, the caller's counter continues from
                    // that value.
                    iSKey++;
                    // The entry is built from recY.wYswk, so its fields must be filled before this
                    // call.
                    var recYukaHanyo = getYukaHanyowk(recY, iSKey);
                    // The entry is only staged here. Result rows are produced later by
                    // setAddYSListMain.
                    listYHﾜｰｸ.Add(recYukaHanyo);
                }
                else
                {
                    // Key already in the detail rows.
                    flgReturn = true;
                }
            }
            else
            {
                // Key already in the calculation rows.
                flgReturn = true;
            }

            // A true result means nothing was added.
            return flgReturn;
        }

        /// <summary>
        /// 床・油她用の計算データ集計メインを作成
        /// </summary>
        /// <param name="recY">集計・調書作成情報</param>
        /// <remarks></remarks>
        private void setAddYSListMain(_typYhlPrc recY)
        {
            //　床・油韓用置場ワークよりデータ取得し、配列変数を作成する
            var xList = listYHﾜｰｸ.Where(L => L.iBuiCd == recY.iChkBuiCd && L.KIGO == recY.sChkKigo && recY.iChkKai1S <= L.iKaiSeq1 && L.iKaiSeq1 <= recY.iChkKai1 && recY.iChkKai2S <= L.iKaiSeq2 && L.iKaiSeq2 <= recY.iChkKai2);
            // Ordering by symbol, then start sequence, then end sequence, then group order fixes
            // which entry comes first. The first entry seeds the template, and the order also
            // decides the branch numbers of the detail rows.
            xList = xList.OrderBy(L => L.KIGO).ThenBy(L => L.iKaiSeq1).ThenBy(L => L.iKaiSeq2).ThenBy(L => L.iｸﾞﾙｰﾌﾟSEQ);
            // Repeated entries are removed by the default equality of _typYhlwk. The query stays
            // deferred, so Count and the foreach below each evaluate it again. Neither loop body
            // changes listYHﾜｰｸ.
            xList = xList.Distinct();

            //　グループ数カウント
            int iCount = xList.Count();

            // With no matching entries, no rows are added and setAddTekinMeisaiToYSKisan is not
            // called.
            if (iCount > 0)
            {
                //　初期値セット用
                UdtYukaShiryoKeisan recYSKeisan = new UdtYukaShiryoKeisan();
                // i counts the detail rows written so far and doubles as their branch number.
                int i=0;

                foreach (var loop in xList)
                {
                    // The loop stops at the first entry whose start or end sequence lies past the
                    // check upper bound.
                    if (recY.iChkKai1 < loop.iKaiSeq1 || recY.iChkKai2 < loop.iKaiSeq2)
                    {
                        break;
                    }

                    // The test comes before i is raised, so the template is refilled for every
                    // entry up to and including the first one with a diameter. For example, with
                    // KEI values 0, 0 and 13, it runs three times, and after the third call i
                    // becomes 1.
                    if (i == 0)
                    {
                        //　床、油、その他計算データマージ時の初期値のセット
                        setInitYSKRecord(loop, ref recYSKeisan);
                    }
                    // A nonzero diameter marks a reinforcement entry that becomes a detail row. A
                    // zero diameter becomes a calculation row built from the template filled so
                    // far.
                    if (loop.KEI != 0)
                    {
                        // The increment comes before the call, so branch numbers start at 1 and
                        // run 1, 2, 3 in list order.
                        i++;
                        //　集計墨要素データセットメイン処理
                        setAddYSTekinmeisai(loop, i);
                    }
                    else
                    {
                        //　床、油、その他計算データマージ
                        setAddYSKeisan(loop, recYSKeisan);
                    }
                }

                //　床、油、その他計算データ摘要明細マージ
                setAddTekinMeisaiToYSKisan(recY, recYSKeisan);
            }
        }

        /// <summary>
        /// 床、油、その他計算データマージ時の初期値のセット
        /// </summary>
        /// <param name="recYukaHanyo">床・油韓用置場のユーザー型</param>
        /// <param name="recYSKeisan">集計墨作成_計算</param>
        /// <remarks></remarks>
        private void setInitYSKRecord(_typYhlwk recYukaHanyo, ref UdtYukaShiryoKeisan recYSKeisan)
        {
            // 共通セット
            //ハット類薪巾(m)
            recYSKeisan.TANPEN_SHIN_SUNPO_METER = 0;
            //長辺薪寸法(m)
            recYSKeisan.CHOHEN_SHIN_SUNPO_METER = 0;
            //ハット類内巾(m)
            recYSKeisan.TANPEN_UCHI_SUNPO_METER = 0;
            //長辺内寸法(m)
            recYSKeisan.CHOHEN_UCHI_SUNPO_METER = 0;
            //ハット類本数
            recYSKeisan.TANPEN_SU = 0;
            //長辺本数
            recYSKeisan.CHOHEN_SU = 0;
            //枠外国分類R
            recYSKeisan.SHIN_MENSEKI = 0;
            //水抜穴R
            if (recYukaHanyo.SHIRYO_MENSEKI != 0)
            {
                // The area becomes the divisor of the floor frame ratio below.
                recYSKeisan.UCHI_MENSEKI = recYukaHanyo.SHIRYO_MENSEKI;
            }
            else
            {
                // A zero area is replaced by 1 so that the ratio division stays defined, and the
                // ratio then reduces to length × thickness.
                recYSKeisan.UCHI_MENSEKI = 1;
            }

            //厚さ
            if (recYukaHanyo.ATSU != 0)
            {
                // Thickness arrives in millimetres and is divided by 1000 before MRnd30. For
                // example, 150 becomes 0.15.
                recYSKeisan.CON_ATSU = CommonUtility.MRnd30((decimal)recYukaHanyo.ATSU / 1000.0M);
            }
            else
            {
                recYSKeisan.CON_ATSU = 0;
            }
            //断面積R
            if (recYukaHanyo.ATSU != 0)
            {
                // The ratio is given the same value as the thickness above. With ATSU 150, both
                // fields receive MRnd30(0.15).
                recYSKeisan.CON_MENSEKI_RATIO = CommonUtility.MRnd30((decimal)recYukaHanyo.ATSU / 1000.0M);
            }
            else
            {
                recYSKeisan.CON_MENSEKI_RATIO = 0;
            }

            //牛尻数
            if (CommonUtility.IsNullSpace(recYukaHanyo.KATASHU_CD) != "")
            {
                // A blank type code falls back to "1". The code may be changed again by the part
                // flag switch below.
                recYSKeisan.KATASHU_CD = recYukaHanyo.KATASHU_CD;
            }
            else
            {
                // Default type code.
                recYSKeisan.KATASHU_CD = "1";
            }
            //被り分枠内面積割引率R
            //2016.08.11 [KEY]No.070 型枠本体加味面積算出方式に合わせて修正
            recYSKeisan.HARI_WAKU_GEN_MENSEKI_RATIO = 0;

            //床部角度類枠内面積割引率R
            decimal dWakuNaiCnt = (from L in listYHﾜｰｸ
                                   where L.iBuiCd == recYukaHanyo.iBuiCd && L.KIGO == recYukaHanyo.KIGO && L.iKaiSeq1 == recYukaHanyo.iKaiSeq1 && L.iKaiSeq2 == recYukaHanyo.iKaiSeq2 && L.CON_KYODO_CD == recYukaHanyo.CON_KYODO_CD
                                   select L.KOGUCHI_WAKU_LEN).Sum();
            // The opening lengths of every staged entry that shares this part, symbol, sequence
            // pair and class code are summed in millimetres, then divided by 1000. For example,
            // 600 + 400 gives MRnd30(1.0).
            decimal dYukaWakuKokeizen = CommonUtility.MRnd30(dWakuNaiCnt / 1000.0M);
            // Only part codes 2 and 9 set the ratio. For any other code, YUKA_WAKU_MENSEKI_RATIO
            // keeps whatever the object already held.
            switch (recYukaHanyo.iBuiCd)
            {
                // Part 2 carries no floor frame ratio.
                case 2:
                    recYSKeisan.YUKA_WAKU_MENSEKI_RATIO = 0;
                    break;
                // The test reads the type code of the work entry, not recYSKeisan.KATASHU_CD, so
                // the later switch cannot affect it.
                case 9:
                    if (CommonUtility.IsNullSpace(recYukaHanyo.KATASHU_CD) == "0")
                    {
                        // For example, length 1.0 × thickness 0.15 / area 1 gives 0.15, passed to
                        // M_Round with arguments 3 and 0.
                        recYSKeisan.YUKA_WAKU_MENSEKI_RATIO = CommonUtility.M_Round((((dYukaWakuKokeizen * recYSKeisan.CON_ATSU) / recYSKeisan.UCHI_MENSEKI)) ?? 0, 3, 0);
                    }
                    else
                    {
                        // This is the same ratio plus 1. With the numbers above it gives 1.15.
                        recYSKeisan.YUKA_WAKU_MENSEKI_RATIO = CommonUtility.M_Round(((dYukaWakuKokeizen * recYSKeisan.CON_ATSU) / recYSKeisan.UCHI_MENSEKI) + 1 ?? 0, 3, 0);
                    }
                    // Code 9 ends.
                    break;
            }

            //床部材判定フラグ
            switch (recYukaHanyo.iBuiCd)
            {
                // The part flag switch runs after the ratio is computed, so the type codes it
                // rewrites do not feed back into the ratio.
                case 2:
                    recYSKeisan.YUKA_WAKU_UMU_KBN = "0";
                    // A part 2 entry with no summed opening length has its type code forced to
                    // "0", overriding the "1" default above.
                    if (dYukaWakuKokeizen == 0)
                    {
                        recYSKeisan.KATASHU_CD = "0";
                    }
                    break;
                // For code 9, type "0" yields flag "0", and any other type yields flag "1".
                case 9:
                    if (CommonUtility.IsNullSpace(recYukaHanyo.KATASHU_CD) == "0")
                    {
                        recYSKeisan.YUKA_WAKU_UMU_KBN = "0";
                        // Type "0" with a positive opening length is changed to "1". For example,
                        // 1.0 m of openings turns "0" into "1".
                        if (dYukaWakuKokeizen > 0)
                        {
                            recYSKeisan.KATASHU_CD = "1";
                        }
                    }
                    else
                    {
                        recYSKeisan.YUKA_WAKU_UMU_KBN = "1";
                    }
                    break;
            }

            //徑(本厚)比較
            _typCalYST recCalYST = new _typCalYST();
            // An empty comparison record is handed unchanged to every call of the loop below.
            recCalYST.sZai = "";
            recCalYST.iKei = 0;
            recCalYST.dShiryo = 0;
            recCalYST.dShiryo = 0;

            // The loop passes the indexes 0 through 34, which is 35 calls, each updating
            // recYSKeisan by ref.
            for (int i = 0; i <= 35 - 1; i++)
            {
                setYSKeisanTekinType(i, recCalYST, ref recYSKeisan);
            }

            //戻しデータセット(記号印ﾌﾗｸﾞ、集計部材名、床ﾌﾞﾛｯｸ造ﾌﾗｸﾞ、片掛り付用ﾌﾗｸﾞ、E範囲ﾌﾗｸﾞ、ﾄﾟﾚｷｬｽﾄ数ﾌﾗｸﾞ)
            recYSKeisan.KIGO_PRINT_FLG = recYukaHanyo.KIGO_PRINT_FLG;

            // 部材コード等を取得してから行う
            recYSKeisan.SHUKEI_BUI_CD = GetBuicharToCode(recYukaHanyo.SHUKEI_BUI_MOJI);

            // The structure flag is reset on every call, while the three flags below are only
            // filled in when null.
            recYSKeisan.KOZO_DOMA_FLG = false;
            // Because the template may be filled several times on the same object, a flag set by
            // an earlier call or by the loop above survives. Only null is replaced by false.
            if (recYSKeisan.KATAKIN_FUYO_FLG == null)
            {
                recYSKeisan.KATAKIN_FUYO_FLG = false;
            }
            if (recYSKeisan.E_HANI_FLG == null)
            {
                // The same null-only default as above.
                recYSKeisan.E_HANI_FLG = false;
            }
            if (recYSKeisan.PRECAST_SURYO_FLG == null)
            {
                // The same null-only default as above.
                recYSKeisan.PRECAST_SURYO_FLG = false;
            }
        }

        /// <summary>
        /// 集計墨要素データセット
        /// </summary>
        /// <param name="recYhlwk">床・油韓用置場のユーザー型</param>
        /// <param name="iEdaban">摘要明細枝番</param>
        /// <remarks></remarks>
        private void setAddYSTekinmeisai(_typYhlwk recYhlwk, int iEdaban)
        {
            // The count defaults are 1 rather than 0, so a zero lap count, count or multiplier in
            // the entry does not zero the totals.
            int iKei = 0;
            string sZaiCd = "";
            decimal dTeichakuTotalLen = 0;
            decimal dTeichakuKeisanLen = 0;
            decimal dTeichakuEdanareLen = 0;
            decimal dTeichakuKasho = 1;
            int iTeichakuHon = 1;
            int iTeichakuBaisu = 1;

            //摘要明細
            UdtYukaShiryoTekinMeisai recTekinMeisai = new UdtYukaShiryoTekinMeisai();

            //部材区分
            recTekinMeisai.BUI_CD = recYhlwk.iBuiCd;
            //記号
            recTekinMeisai.KIGO = recYhlwk.KIGO;
            //開始工区
            recTekinMeisai.KAI_SEQ_S = recYhlwk.iKaiSeq1;
            //終了工区
            recTekinMeisai.KAI_SEQ_E = recYhlwk.iKaiSeq2;
            //枝番号
            recTekinMeisai.EDABAN = iEdaban;
            //摘要明細名
            if (CommonUtility.IsNullSpace(recYhlwk.NM) != "")
            {
                // A blank name gives an empty detail name without calling GetTekinNmZatsu.
                recTekinMeisai.TEKIN_NM = GetTekinNmZatsu(recYhlwk.NM);
            }
            else
            {
                // Blank name.
                recTekinMeisai.TEKIN_NM = "";
            }
            //タイプ
            recTekinMeisai.TEKIN_TYPE = 0;
            //径
            iKei = recYhlwk.KEI;
            // The diameter is nonzero here, since setAddYSListMain only sends entries with KEI !=
            // 0.
            recTekinMeisai.TEKIN_KEI = iKei;

            //摘要明細用在庫コード
            //アドバンス仕様の対応[標準、標準(PRC板不足)]
            if (CommonUtility.IsNullSpace(recYhlwk.TEKIN_ZAI_CD) != "")
            {
                // A material code on the entry wins over the lookup.
                sZaiCd = recYhlwk.TEKIN_ZAI_CD;
            }
            else
            {
                // With no code on the entry, the material is looked up from the class code and the
                // diameter.
                sZaiCd = GetTekinKeiBetsuZaishu(recYhlwk.CON_KYODO_CD, iKei);  //試験的に径別在庫コードを取得する
            }
            // The resolved code is also passed to both length formulas below.
            recTekinMeisai.ZAI_CD = sZaiCd;

            //鉄筋長さ(ｍ)
            decimal dTekkinLength = 0;
            // A zero length keeps dTekkinLength at 0.
            if (recYhlwk.TEKIN_LEN != 0)
            {
                // Millimetres become metres before MRnd20. For example, 3000 becomes 3.0.
                dTekkinLength = CommonUtility.MRnd20((decimal)recYhlwk.TEKIN_LEN / 1000.0M);
            }
            recTekinMeisai.TEKIN_LEN = dTekkinLength;
            //定着(ｍ)長さ
            string sTeichakuTsugiteNagasaShiki;
            // Without an anchorage formula, the anchorage length stays 0.
            if (CommonUtility.IsNullSpace(recYhlwk.TEI_LEN_SHIKI) != "")
            {
                sTeichakuTsugiteNagasaShiki = CommonUtility.IsNullSpace(recYhlwk.TEI_LEN_SHIKI);
                //ご指示による長さの引用ロジック（定着・継手・長さ式）
                dTeichakuTotalLen = CalTeichakuTsugiteNagasaShiki(sTeichakuTsugiteNagasaShiki, recYhlwk.CON_KYODO_CD, sZaiCd, iKei);
            }
            // The whole anchorage length is put on the left end, and the right end is fixed at 0.
            recTekinMeisai.TEI_LEN = dTeichakuTotalLen;
            recTekinMeisai.TEI_LEN_HIDARI = dTeichakuTotalLen;
            recTekinMeisai.TEI_LEN_MIGI = 0;

            //被り(ｍ)条数(被り判定式がある場合、結果)
            string sTeichakuKashoShiki;
            // The lap formula goes through the same evaluator as the anchorage formula. Without a
            // formula, the lap length stays 0.
            if (CommonUtility.IsNullSpace(recYhlwk.TGT_LEN_SHIKI) != "")
            {
                sTeichakuKashoShiki = CommonUtility.IsNullSpace(recYhlwk.TGT_LEN_SHIKI);
                //ご指示による長さの引用ロジック（定着・継手・長さ式）
                dTeichakuEdanareLen = CalTeichakuTsugiteNagasaShiki(sTeichakuKashoShiki, recYhlwk.CON_KYODO_CD, sZaiCd, iKei);
            }
            // The lap length is per lap, and the total below multiplies it by the lap count.
            recTekinMeisai.TGT_LEN = dTeichakuEdanareLen;

            //加長(ｍ)条数(被り判定式がある場合、結果)
            if (recYhlwk.TGT_KASHO != 0)
            {
                // A zero lap count keeps the default of 1.
                dTeichakuKasho = recYhlwk.TGT_KASHO;
            }
            // The count is stored after its default, so a zero becomes 1.
            recTekinMeisai.TGT_KASHO = dTeichakuKasho;

            //摘要明細用　摘要長さ　- 鉄筋長さ + 定着の長さ + (被りの長さ * 被不条数）
            recTekinMeisai.TEKIN_TOTAL_LEN = CommonUtility.MRnd20(dTekkinLength + dTeichakuTotalLen + dTeichakuEdanareLen * dTeichakuKasho);

            //摘要明細用　摘要本数
            if (recYhlwk.HON != 0)
            {
                // Zero counts keep 1.
                iTeichakuHon = recYhlwk.HON;
            }
            if (recYhlwk.BAISU != 0)
            {
                // Zero multipliers keep 1.
                iTeichakuBaisu = recYhlwk.BAISU;
            }
            // For example, HON 4 with BAISU 0 gives 4 × 1 = 4. Adding this to the example above
            // (3.0 + 0.5 anchorage + 0.4 lap × 2 = 4.3), the total quantity below would be 4.3 × 4
            // = 17.2.
            recTekinMeisai.TEKIN_HON = iTeichakuHon * iTeichakuBaisu;

            //定着換算長
            recTekinMeisai.TEIJAKU_KANSAN_LEN = CalTeijakuKanzanNagasa(recTekinMeisai.TEKIN_TOTAL_LEN);

            //条件より取得したフラグから、鉄筋本数を算出する
            //集計地部品定着換算有無ﾌﾗｸﾞ　0:しない 1:する
            int iTeijakuRadio = keisanJoken.TEIJAKU_CALC_TYPE ?? 0;
            // A null condition counts as 0. Values other than 0 and 1 leave TEKIN_TOTAL_SURYO
            // unassigned.
            switch (iTeijakuRadio)
            {
                // The plain total length is multiplied by the count.
                case 0:
                    recTekinMeisai.TEKIN_TOTAL_SURYO = (recTekinMeisai.TEKIN_TOTAL_LEN * recTekinMeisai.TEKIN_HON);
                    break;
                // The converted length is used instead of the plain total.
                case 1:
                    recTekinMeisai.TEKIN_TOTAL_SURYO = (recTekinMeisai.TEIJAKU_KANSAN_LEN * recTekinMeisai.TEKIN_HON);
                    break;
            }

            //記号印ﾌﾗｸﾞ - 摘要長さ
            recTekinMeisai.KIGO_PRINT_FLG = recYhlwk.KIGO_PRINT_FLG;

            //計算集計摘要明細に追加する
            keisanYukaShiryoTekinMeisai.Add(SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(recTekinMeisai));
        }

        /// <summary>
        /// 床、油、他計算データマージ
        /// </summary>
        /// <param name="recYhlwk">床・油韓用置場のユーザー型</param>
        /// <param name="recInitYSKeisan">集計作成墨_計算のユーザー型</param>
        /// <remarks></remarks>
        private void setAddYSKeisan(_typYhlwk recYhlwk, UdtYukaShiryoKeisan recInitYSKeisan)
        {
            //集計墨作成_計算
            UdtYukaShiryoKeisan recYSKeisan = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(recInitYSKeisan);
            //部材区分
            recYSKeisan.BUI_CD = recYhlwk.iBuiCd;
            //記号
            recYSKeisan.KIGO = recYhlwk.KIGO;
            //開始工区
            recYSKeisan.KAI_SEQ_S = recYhlwk.iKaiSeq1;
            //終了工区
            recYSKeisan.KAI_SEQ_E = recYhlwk.iKaiSeq2;
            //区分
            recYSKeisan.CON_KYODO_CD = recYhlwk.CON_KYODO_CD;

            //徑(本厚)比較
            _typCalYST recCalYST = new _typCalYST();
            // An empty comparison record is passed to every call of the loop below.
            recCalYST.sZai = "";
            recCalYST.iKei = 0;
            recCalYST.dShiryo = 0;
            recCalYST.dShiryo = 0;

            // This runs the same 35 calls as in the template setup. Here they run on the per-row
            // record after its part, symbol, sequences and class code have been set, so those
            // values are in place for each call.
            for (int i = 0; i <= 35 - 1; i++)
            {
                // Each call updates the row by ref.
                setYSKeisanTekinType(i, recCalYST, ref recYSKeisan);
            }

            //集計部材名
            recYSKeisan.SHUKEI_BUI_CD = GetBuicharToCode(recYhlwk.SHUKEI_BUI_MOJI);

            //共通セット
            //床別区分
            recYSKeisan.YUKA_SHUBETSU_KBN = "1";
            //掛り寸法R
            recYSKeisan.KAKARI_METER = 0;
            //床版現厚R
            recYSKeisan.DECK_GEN_ATSU_METER = 0;
            //オムニア巾R
            recYSKeisan.OMNIA_ATSU_METER = 0;
            //打目地モルタルmm
            //レギュラー用
            recYSKeisan.KATA_SHIJI_KBN = "";
            // Like the fixed values just above it, this is assigned after the 35-index loop, so it
            // replaces anything the template or the loop left in this field before the row is
            // added.
            recYSKeisan.KATA_UWA_TEI_LEN_SHIKI = "0";

            //ワーク配列に格納
            keisanYukaShiryoKeisan.Add(recYSKeisan);
        }
    }
}
