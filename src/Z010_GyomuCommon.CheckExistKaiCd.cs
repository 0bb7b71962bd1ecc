/*
 * Checks that kaiS and kaiE each appear in kaiKijun, matching against the SUICHOKU_KAI_CD or
 * SUIHEI_KAI_CD column chosen by kbn.
 */
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB;
using System.Data.SqlClient;
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Base;
using K_RC_SERVER_LIB;

namespace K_RC_SERVER
{
    /// <summary>
    /// 画面設計書_工務管理システム共通（Z010_工務共通マスタ入力）
    /// </summary>
    public partial class Z010_GyomuCommon : KRcServiceBase, IZ010_GyomuCommon
    {
        /// <summary>
        /// 改定基準に存在するかを判定
        /// </summary>
        private bool checkExistSuiheiSuichokuKaiCd(string kaiS, string kaiE, IEnumerable<UdtKaiKijun> kaiKijun, Z010_GyomuCommon.KAI_CD_KBN kbn)
        {
            // Any kbn other than SUICHOKU is compared against SUIHEI_KAI_CD.
            if (kbn == KAI_CD_KBN.SUICHOKU)
            {
                // A null code is skipped rather than treated as missing, so only a non-null kaiS
                // can fail here.
                if (kaiS != null && !kaiKijun.Any(y => y.SUICHOKU_KAI_CD == kaiS))
                    return false;
                // Once kaiS passes, the result rests on kaiE alone, and kaiKijun is enumerated a
                // second time.
                if (kaiE != null)
                    return kaiKijun.Any(y => y.SUICHOKU_KAI_CD == kaiE);
            }
            else
            {
                if (kaiS != null && !kaiKijun.Any(y => y.SUIHEI_KAI_CD == kaiS))
                    return false;
                if (kaiE != null)
                    return kaiKijun.Any(y => y.SUIHEI_KAI_CD == kaiE);
            }
            // Reached only when kaiE is null; for example, both codes null gives true.
            return true;
        }
    }
}
