/*
 * Declares the codes, value records and constants that the quantity calculation uses, and exposes
 * two of its result lists. The enums give fixed integer codes for structure parts, RC or PC class,
 * member kind, reinforcement tally types and sheet numbers. The structs carry one concrete,
 * formwork, reinforcement or wire mesh entry between calculation steps. The two getters hand out
 * the class's floor-material lists: one returns null when it is empty, and the other never does.
 */
using System;
using System.Collections.Generic;
using System.Web;
using K_RC_COMMON_LIB;
using System.Linq.Expressions;
using K_RC_COMMON_LIB.DataObject.UserDataType;
namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// 数量計算処理
    /// </summary>
    public abstract partial class N000_KeisanKyotsu
    {
        #region 規定Enum値
        /// <summary>
        /// 構造部位
        /// </summary>
        public enum BUI_CD
        {
            /// <summary>
            /// Numbering starts at 1 and counts up by one, so FS is 2, C is 6 and ZZ is 15; 0 has
            /// no name, so a default BUI_CD value matches no member.
            /// </summary>
            F = 1,
            FS,
            FG,
            FB,
            BW,
            C,
            G,
            B,
            S,
            W,
            K,
            Z,
            D,
            P,
            ZZ,
        }
        /// <summary>
        /// 構造区分（0:RC、1:PC）
        /// </summary>
        public enum PC_KBN_CD
        {
            RC = 0,
            PC = 1,
        }
        /// <summary>
        /// 構造区分（上段）
        /// </summary>
        public enum PC_KBN_CD_SUB
        {
            RC = 0,
            PC = 1,
            /// <summary>
            /// Shares RC=0 and PC=1 with PC_KBN_CD, so those values keep their meaning when cast
            /// from one enum to the other; HALF=2 has no counterpart in PC_KBN_CD.
            /// </summary>
            HALF = 2
        }
        /// <summary>
        /// 部材部位（1:コンクリート、2:型枠、3:鉄筋）
        /// </summary>
        public enum BUZAI_CD
        {
            CON = 1,
            KATA = 2,
            TETSU = 3
        }
        /// <summary>
        /// 定着計算タイプ
        /// </summary>
        public enum TEIJAKU_CALC_TYPE
        {
            ZERO = 0,
            ONE = 1
        }
        /// <summary>
        /// 拾い用紙番号（9:階段、14:パラペット）
        /// </summary>
        public enum HIROI_YOSHI_NO
        {
            KAIDAN = 9,
            PARAPET = 14
        }
        /// <summary>
        /// 鉄筋タイプ
        /// </summary>
        public enum TEKIN_TYPE
        {
            ZERO = 0
        }
        /// <summary>
        /// コンクリート識別
        /// </summary>
        public enum CON_SHIKIBETSU
        {
            ZERO = 0
        }
        /// <summary>
        /// 型枠識別
        /// </summary>
        public enum WAKU_SHIKIBETSU
        {
            ZERO = 0
        }
        /// <summary>
        /// 鉄筋比搭載割合種別（0:その他,30:壁,32:雑）
        /// </summary>
        public enum SHIRYO_HIROI
        {
            /// <summary>
            /// The values are not contiguous, so casting an int such as 31 gives an unnamed value.
            /// </summary>
            OTHER = 0,
            KABE = 30,
            ZATSU = 32,
        }
        /// <summary>
        /// 定数値
        /// </summary>
        private static class constr
        {
            /// <summary>
            /// Private to this class, so derived calculation classes cannot read it.
            /// </summary>
            public static readonly Decimal D1000 = 1000.0M;
        }

        /// <summary>The initial values of the result rows (SetInitKeisanRecord): 0, 0.0 and "".</summary>
        protected const int INT_ZERO = 0;
        /// <summary>
        /// The literal 0.0M keeps one decimal place, so it prints as "0.0" rather than "0".
        /// </summary>
        protected const decimal ZERO = 0.0M;
        protected const string STR_EMPTY = "";

        #endregion

        #region コンクリート、型枠、鉄筋情報
        // コンクリート
        // iBuzai：部材部位
        // iCid：コンクリート部材ID
        // sCKCd：コード（壁：CK_BUI+CK_KAI+CK_NO、柱：CK_BUI+CK_KAI）
        // dCw：幅（柱、雑壁で使用）
        // dCl：長さ（壁、梁で使用）
        // dCh：高さ（柱、梁で使用）
        // iCn
        // dCsr
        // sPc： kk_bui.pc_kbn_cdから取得
        // sPcsb： kk_bui.pc_kbn_cd_subから取得

        // 型枠
        // iBui：部材部位
        // iKid：型枠部材ID
        // sKs：コード（壁：KS_BUI+KS_KAI+KS_NO、柱：KS_BUI+KS_KAI）
        // dKw：幅
        // dKl：長さ
        // iKm
        // iKn
        // dKsr
        // sPc： komi_bui.pc_kbn_cdから取得
        // sPcsb： komi_bui.pc_kbn_cd_subから取得

        // 鉄筋
        public struct typeTetsuInfo
        {
            /// <summary>
            /// Nearly all fields are nullable, so a value that was never set stays null and can be
            /// told apart from a real zero.
            /// </summary>
            public int? buzai_cd;
            public string tekin_nm;
            public int? tekin_type;
            public string zai_cd;
            public int? tekin_kei;
            public decimal? tekin_len;
            public decimal? tei_L;
            public decimal? tei_R;
            public decimal? tei_len;
            public decimal? tgt_len;
            public decimal? tgt_kasho;
            public decimal? tekin_total_len;
            public decimal? teijaku_kansan_len;
            public int? tekin_hon;
            public int? tekin_kasho;
            public int? baisu;
            public decimal? suryo;
            public decimal? juryo;
            public string pc_kbn_cd;
            public string pc_kbn_cd_sub;
            public string memo;

            /// <summary>
            /// Unlike the fields above, these are not nullable and default to 0.
            /// </summary>
            public decimal pit;
            public int shori_index;
        }

        public struct typeConInfo
        {
            /// <summary>
            /// Being a struct, an entry is copied on assignment, so an entry changed after reading
            /// it from a list must be stored back.
            /// </summary>
            public int iBuzai;
            public int iCid;
            public string sCKCd;
            public decimal dCw;
            public decimal dCl;
            public decimal dCh;
            public int iCm;
            public int iCn;
            public decimal dCsr;
            public string sPc;
            public string sPcsb;
        }
        public struct typeKataInfo
        {
            public int iBui;
            public int iKid;
            public string sKs;
            public decimal dKw;
            public decimal dKl;
            public int iKm;
            public int iKn;
            public decimal dKsr;
            public string sPc;
            public string sPcsb;
        }
        #endregion
        #region 割合情報
        public struct typeWiremesh
        {
            public string sZai;
            public int iHon1;
            public int iHon2;
            public int iWm;
            public int iWn;
            public decimal dWs;
            public string sPc;
            public string sPckbn;
        }
        #endregion

        public List<UdtYukaShiryoKeisan> GetYukaShiryoKeisan()
        {
            // Count is read here, so the list must exist. An empty list is returned as null, so
            // callers must check for null, not for an empty list.
            if (keisanYukaShiryoKeisan.Count > 0)
                return keisanYukaShiryoKeisan;
            return null;
        }

        public List<UdtYukaShiryoTekinMeisai> GetYukaShiryoTekinMeisai()
        {
            // The list is returned as it is, even when empty. The caller gets the same instance,
            // so changes made by the caller also change this class's list.
            return keisanYukaShiryoTekinMeisai;
        }
    }
}
