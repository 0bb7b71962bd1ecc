/*
 * Holds the inputs and working state for a calculation class built on N000_KeisanKyotsu. The
 * constructor passes the shared inputs to the base class and stores the rest in this class's
 * properties and in the keisan members. Every other field either starts unset or is only
 * allocated, and waits for other methods of the class to fill it. Nothing here runs a calculation,
 * so the object must be constructed before any computation reads these members.
 */
using System;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// Only the constructor sets these. The collections are stored by reference, not copied, so
        /// the class sees the caller's sequences as they are whenever they are enumerated.
        /// </summary>
        private UdtYukaKijun uYukaKijun { get; set; }
        private IEnumerable<UdtYukaKeisanToriData> uYukaTori { get; set; }
        private IEnumerable<UdtYukaKeisanHiroiData> uYukaHiroi { get; set; }
        private UdtVoidKijun uVoidKijun { get; set; }
        private UdtKisoKijun uKisoKijun { get; set; }
        /// <summary>
        /// These have no initializer, so each holds its type's default value (null for a reference
        /// type) until other code assigns it. No array is allocated for uVTLine.
        /// </summary>
        private typeCalTetsu uTekinKeisan;
        private typeCalBui uUeTanbu;
        private typeCalBui uUeChuobu;
        private typeCalBui uUeChuretsu;
        private typeCalBui uShitaTanbu;
        private typeCalBui uShitaChuobu;
        private typeCalBui uShitaChuretsu;
        private typeCalChuretsu uCalChuretsu;
        private typeCalVoidL uVoidL;
        private typeCalVTLine[] uVTLine;
        // 広域データエリア
        private UdtYukaKeisanToriData T { get; set; }
        // 広域データエリア
        private UdtYukaKeisanHiroiData H { get; set; }
        // 広域データエリア
        private UdtYukaKeisanHiroiData P { get; set; }
        // 広域 roi_info
        private Int32 iHiroiPInfo;
        // 広域Roi_Info エリア
        private UdtYukaListIndex Y { get; set; }
        // 空リストRec エリア
        private UdtVoidListIndex V { get; set; }
        // 広域ID
        private Int32? iHiroiID;
        // 層Subエリア
        private List<typeConInfo> lstConSub;
        // 鉄筋Mainエリア
        private List<typeTetsuInfo> lstTetsuMain;
        // 空梁面エリア
        private typeCalVoidBui[] uVoidArea = new typeCalVoidBui[37];
        // 空梁面取り込み用表示名称エリア
        private string[,] sVName = new string[13, 7];
        // 空梁符号エリア
        private List<typeCalVoidBnt> lstVoidBnt = new List<typeCalVoidBnt>();
        // 空梁せん断補強筋設計チェックエリア
        private typeCalVoidShukinTypeChk[,] uVoidShukinTypeChk = new typeCalVoidShukinTypeChk[8, 3];
        // 空梁計算用スター筋構造
        private typeCalTetsu[,] uVoidShukin = new typeCalTetsu[2, 3];
        string sGtFlg;
        /// <summary>
        /// The first eight arguments go to the base constructor in the same order, and the rest are
        /// kept by this class. No argument is checked for null, so a null input only fails when
        /// later code uses it.
        /// </summary>
        public N010_YukaKeisan(UdtKeisanJoken ikeisan, UdtBukenGaiyo ibuken, IEnumerable<UdtTekinZaishu> itekin, IEnumerable<UdtTeiChakuHyo> iteichaku, UdtTsusoku itsusoku,
            IEnumerable<UdtKeisanShoTekinNm> itekinnm, IEnumerable<UdtKeisanShoZatsuTekinNm> izatsutekinnm, IEnumerable<UdtBuiNm> ibuinm,
            UdtYukaKijun iyukakijun, IEnumerable<UdtYukaKeisanToriData> iyukakeisantoridata, IEnumerable<UdtYukaKeisanHiroiData> iyukakeisanhiroidata,
            IEnumerable<UdtYukaListIndex> iyukalistindex, IEnumerable<UdtVoidListIndex> ivoidlistindex, UdtVoidKijun ivoidkijun, IEnumerable<UdtHariListIndex> iharilistindex,
            UdtKisoKijun ikisokijun, IEnumerable<UdtTekinKeiBetsuZaishu> iTekinKeiBetsuZaishu) : base(
            ikeisan, ibuken, itekin, iteichaku, itsusoku, itekinnm, izatsutekinnm, ibuinm)
        {
            uYukaKijun = iyukakijun;
            uYukaTori = iyukakeisantoridata;
            uYukaHiroi = iyukakeisanhiroidata;
            keisanYuka = iyukalistindex;
            keisanVoid = ivoidlistindex;
            uVoidKijun = ivoidkijun;
            keisanHari = iharilistindex;
            uKisoKijun = ikisokijun;
            keisanTekinKeiBetsuZaishu = iTekinKeiBetsuZaishu;
        }
        private typeCal sCal;
    }
}
