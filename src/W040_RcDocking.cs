/*
 * Fills the request object with data read from the database given by prm.TabukenInf, and boolean
 * flags on that same object choose what is read. ReadRCDockingData walks a fixed sequence of flag
 * checks. Each set flag triggers one or more ExecReadProcedureUtility calls, all given this
 * service, the same connection and the same BUKEN_NM, and each non-null result is stored in a
 * matching moto property of prm. The first null result, or any exception, records NG through
 * setStatus and returns prm at once with whatever was already stored. Reaching the end records OK
 * and returns the same object.
 */
using System.Data.SqlClient;

using KRC = K_RC_COMMON_LIB;
using KRCU = K_RC_COMMON_LIB.DataObject.UserDataType;
using KRCV = K_RC_COMMON_LIB.DataObject.ViewModel;
using KRCS = K_RC_SERVER;

namespace K_RC_SERVER
{
    public partial class W040_RcDocking : Base.KRcServiceBase, IW040_RcDocking
    {
        #region メソッド

        #region 図面転記①データ取得
        /// <summary>
        /// 図面転記①
        /// </summary>
        public KRCV.VmRcDocking ReadRCDockingData(KRCV.VmRcDocking prm)
        {
            // Every read runs inside this try. An exception thrown by a helper, or by a null prm,
            // TabukenInf or Tabuken, lands in the catch below and ends as an NG response rather
            // than escaping the method. A null prm already throws at the first flag test, and the
            // catch then passes that null on to returnResponse.
            try
            {
                // The flags are independent: any combination may be set, and each set flag adds
                // its own reads, always in the order the blocks appear here. When no flag is set,
                // nothing is read and the method goes straight to the OK status with prm as it
                // arrived.
                if (prm.KaiKijun)
                {
                    // The BukenGaiyo block further down reads the same data into the same
                    // motoBukengaiyo property, so a request with both flags set reads it twice and
                    // keeps the later result. This read comes before the KaiKijun read, so a null
                    // here returns without that read being tried.
                    KRC.DataObject.UserDataType.UdtBukenGaiyo bukenGaiyoList = KRCS.Utility.ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    // Null is the only failure signal tested, here and in every check below. Any
                    // non-null value is accepted and stored as returned, with no check of its
                    // contents.
                    if (bukenGaiyoList is null)
                    {
                        // Every failure below follows the same pattern: the status is recorded
                        // first, then the method returns. Nothing that earlier blocks stored in
                        // moto properties is cleared, so a failed response can carry partial data.
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        // Returning here also skips every later flag block, even those whose flags
                        // are set; no remaining data is read after a failure.
                        return this.returnResponse(prm);
                    }
                    prm.motoBukengaiyo = bukenGaiyoList;

                    // All reads in the method share this same connection object and BUKEN_NM key.
                    // The method never opens, closes or disposes the connection; it only passes it
                    // along.
                    var kaiKijun = Utility.ExecReadProcedureUtility.ExecReadKaiKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    // Unlike motoBukengaiyo, which two blocks can fill, motoKaiKijun is filled
                    // only by this block.
                    if (kaiKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    // The KaiKijun data is stored only after both reads of this block succeed. If
                    // the second read fails, motoBukengaiyo is already set but motoKaiKijun is
                    // not.
                    prm.motoKaiKijun = kaiKijun;
                }

                // One read fills one property. On success motoKisoKijun is set and the method
                // moves on to the next flag; on null it returns NG and later flags are never
                // looked at.
                if (prm.KisoKijun)
                {
                    var kisoKijun = Utility.ExecReadProcedureUtility.ExecReadKisoKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (kisoKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKisoKijun = kisoKijun;
                }

                // Both this block and the HariKijun block read BuiKeiTgtConf into
                // motoBuiKeiTgtConf. With both flags set the data is read twice and the HariKijun
                // block's result is the one left on prm; with only one of them set, that block
                // alone fills it.
                if (prm.HashiraKijun)
                {
                    var hashiraBuiKeiTgtConf = Utility.ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (hashiraBuiKeiTgtConf == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoBuiKeiTgtConf = hashiraBuiKeiTgtConf;

                    // Read only after the conf read returned non-null; a null conf result returns
                    // NG before this read is tried.
                    var hashiraKijun = Utility.ExecReadProcedureUtility.ExecReadHashiraKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (hashiraKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHashiraKijun = hashiraKijun;
                }

                if (prm.HariKijun)
                {
                    // Same helper and same target property as in the HashiraKijun block, so when
                    // both flags are set this second result replaces the first. If this read
                    // returns null, the earlier value stays in motoBuiKeiTgtConf while the method
                    // returns NG.
                    var hariBuiKeiTgtConf = Utility.ExecReadProcedureUtility.ExecReadBuiKeiTgtConf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (hariBuiKeiTgtConf == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoBuiKeiTgtConf = hariBuiKeiTgtConf;

                    var hariKijun = Utility.ExecReadProcedureUtility.ExecReadHariKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (hariKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHariKijun = hariKijun;
                }

                // The YukaKijun flag fetches two things in this order: the Void data into
                // motoVoidKijun, then the Yuka data into motoYukaKijun. A null Void result stops
                // the method before the Yuka read.
                if (prm.YukaKijun)
                {
                    var voidKijun = Utility.ExecReadProcedureUtility.ExecReadVoidKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (voidKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoVoidKijun = voidKijun;

                    // Stored separately from the Void data read just above; both reads must
                    // succeed before the method moves past this flag.
                    var yukaKijun = Utility.ExecReadProcedureUtility.ExecReadYukaKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (yukaKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYukaKijun = yukaKijun;
                }

                // The Kabe, Kaidan and Zatsu blocks each make one read into one property and
                // follow the same stop-on-null rule. They run in this order, so a failure in Kabe
                // leaves the Kaidan and Zatsu data unread.
                if (prm.KabeKijun)
                {
                    var kabeKijun = Utility.ExecReadProcedureUtility.ExecReadKabeKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (kabeKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKabeKijun = kabeKijun;
                }

                // Reached only if the Kabe block succeeded or was not requested; the result goes
                // into motoKaidanKijun.
                if (prm.KaidanKijun)
                {
                    var kaidanKijun = Utility.ExecReadProcedureUtility.ExecReadKaidanKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (kaidanKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKaidanKijun = kaidanKijun;
                }

                // Last single-read block before the BukenGaiyo group; a failure here means none of
                // that group's fifteen reads is tried.
                if (prm.ZatsuKijun)
                {
                    var zatsuKijun = Utility.ExecReadProcedureUtility.ExecReadZatsuKijun(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (zatsuKijun == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZatsuKijun = zatsuKijun;
                }

                // The largest group: fifteen reads done strictly in sequence, each only after the
                // previous one returned non-null. Its first read is the same one made in the
                // KaiKijun block, so when both flags are set this result overwrites
                // motoBukengaiyo. If this repeated read returns null, the method returns NG even
                // though the earlier read succeeded.
                if (prm.BukenGaiyo)
                {
                    var bukenGaiyo = KRCS.Utility.ExecReadProcedureUtility.ExecReadBukenGaiyo(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    // is null tests the reference itself and ignores any == operator the result
                    // type may define. For types without such an operator, it gives the same
                    // outcome as the == null checks used elsewhere.
                    if (bukenGaiyo is null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoBukengaiyo = bukenGaiyo;

                    // From here on, each read in the group feeds its own moto property and none
                    // uses the value of another. They depend on each other only through the
                    // stop-on-null order.
                    var tekinZaishu = Utility.ExecReadProcedureUtility.ExecReadTekinZaishu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (tekinZaishu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoTekinZaishu = tekinZaishu;

                    // This helper takes a fourth argument, passed as null. Every call in this
                    // method that takes a fourth argument, including all ToriInf and Hiroi reads
                    // below, passes null the same way.
                    var lossRt = Utility.ExecReadProcedureUtility.ExecReadLossRt(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (lossRt == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoLossRt = lossRt;

                    var fook = Utility.ExecReadProcedureUtility.ExecReadFook(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (fook == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoFook = fook;

                    var taniJuryo = Utility.ExecReadProcedureUtility.ExecReadTaniJuryo(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (taniJuryo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoTaniJuryo = taniJuryo;

                    // Because every read in this group runs one after another, this flag alone
                    // causes fifteen helper calls before the next flag is checked.
                    var conKyodo = Utility.ExecReadProcedureUtility.ExecReadConKyodo(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (conKyodo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoConKyodo = conKyodo;

                    var katawakuShubetsu = Utility.ExecReadProcedureUtility.ExecReadKatawakuShubetsu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (katawakuShubetsu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKatawakuShubetsu = katawakuShubetsu;

                    // Worked case: if this eighth read returns null, motoBukengaiyo through
                    // motoKatawakuShubetsu are already set. The seven remaining reads of this
                    // group are skipped, and so is every flag block after this one, including
                    // KeisanJoken and the Hiroi blocks.
                    var wireZaishu = Utility.ExecReadProcedureUtility.ExecReadWireZaishu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (wireZaishu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoWireZaishu = wireZaishu;

                    var yosetsuZaishu = Utility.ExecReadProcedureUtility.ExecReadYosetsuZaishu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (yosetsuZaishu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYosetsuZaishu = yosetsuZaishu;

                    var kutaiKbnNm = Utility.ExecReadProcedureUtility.ExecReadKutaiKbnNm(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (kutaiKbnNm == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKutaiKbnNm = kutaiKbnNm;

                    var gaikoNm = Utility.ExecReadProcedureUtility.ExecReadGaikoNm(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (gaikoNm == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoGaikoNm = gaikoNm;

                    var buiNm = Utility.ExecReadProcedureUtility.ExecReadBuiNm(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (buiNm == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoBuiNm = buiNm;

                    var teiChakuHyo = Utility.ExecReadProcedureUtility.ExecReadTeiChakuHyo(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (teiChakuHyo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoTeiChakuHyo = teiChakuHyo;

                    // The second read in this group with a fourth argument, again null.
                    var tekinKeiBetsuZaishu = Utility.ExecReadProcedureUtility.ExecReadTekinKeiBetsuZaishu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (tekinKeiBetsuZaishu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoTekinKeiBetsuZaishu = tekinKeiBetsuZaishu;

                    // Last read of the group; only when it also returns non-null does control move
                    // on to the KeisanJoken flag.
                    var tsusoku = Utility.ExecReadProcedureUtility.ExecReadTsusoku(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (tsusoku is null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoTsusoku = tsusoku;
                }

                // Three reads in order, into motoKeisanJoken, motoKeisanShoTekinNm and
                // motoKeisanShoZatsuTekinNm; a null at any step skips the rest.
                if (prm.KeisanJoken)
                {
                    var keisanJoken = Utility.ExecReadProcedureUtility.ExecReadKeisanJoken(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (keisanJoken is null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKeisanJoken = keisanJoken;

                    var keisanShoTekinNm = Utility.ExecReadProcedureUtility.ExecReadKeisanShoTekinNm(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (keisanShoTekinNm == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKeisanShoTekinNm = keisanShoTekinNm;

                    var keisanShoZatsuTekinNm = Utility.ExecReadProcedureUtility.ExecReadKeisanShoZatsuTekinNm(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (keisanShoZatsuTekinNm == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKeisanShoZatsuTekinNm = keisanShoZatsuTekinNm;
                }

                // From here through the YukaHanyoList block, each flag maps to exactly one read
                // and one moto property, with the same stop-on-null rule. The blocks run in the
                // order shown, so a failure in one leaves all later lists unread.
                if (prm.DokuritsuKisoList)
                {
                    var dokuritsuKisoList = Utility.ExecReadProcedureUtility.ExecReadDokuritsuKisoList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (dokuritsuKisoList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoDokuritsuKisoList = dokuritsuKisoList;
                }

                if (prm.RenzokuKisoList)
                {
                    var renzokuKisoList = Utility.ExecReadProcedureUtility.ExecReadRenzokuKisoList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (renzokuKisoList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoRenzokuKisoList = renzokuKisoList;
                }

                // The Hashira and Hari lists are read independently of the HashiraKijun and
                // HariKijun blocks above. Setting a List flag does not read the Kijun data, nor
                // the other way round.
                if (prm.HashiraList)
                {
                    var hashiraList = Utility.ExecReadProcedureUtility.ExecReadHashiraList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (hashiraList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHashiraList = hashiraList;
                }

                if (prm.HariList)
                {
                    var hariList = Utility.ExecReadProcedureUtility.ExecReadHariList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (hariList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHariList = hariList;
                }

                if (prm.YukaList)
                {
                    var yukaList = Utility.ExecReadProcedureUtility.ExecReadYukaList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (yukaList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYukaList = yukaList;
                }

                // The VoidList flag reads only the list; the Void Kijun data is read solely
                // through the YukaKijun flag above.
                if (prm.VoidList)
                {
                    var voidList = Utility.ExecReadProcedureUtility.ExecReadVoidList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (voidList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoVoidList = voidList;
                }

                if (prm.KabeList)
                {
                    var kabeList = Utility.ExecReadProcedureUtility.ExecReadKabeList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (kabeList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKabeList = kabeList;
                }

                if (prm.ChikakabeList)
                {
                    var chikakabeList = Utility.ExecReadProcedureUtility.ExecReadChikakabeList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (chikakabeList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoChikakabeList = chikakabeList;
                }

                // The flag is called TateguKaikoList while the helper and the property use
                // TateguList. This is the only block that sets motoTateguList.
                if (prm.TateguKaikoList)
                {
                    var tateguList = Utility.ExecReadProcedureUtility.ExecReadTateguList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (tateguList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoTateguList = tateguList;
                }

                if (prm.KaidanList)
                {
                    var kaidanList = Utility.ExecReadProcedureUtility.ExecReadKaidanList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (kaidanList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKaidanList = kaidanList;
                }

                if (prm.ParapetList)
                {
                    var parapetList = Utility.ExecReadProcedureUtility.ExecReadParapetList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (parapetList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoParapetList = parapetList;
                }

                // This list is separate from the HariSleeve read in the Hari Hiroi block; the two
                // go to different properties, motoSleeveList and motoHariSleeve.
                if (prm.SleeveList)
                {
                    var sleeveList = Utility.ExecReadProcedureUtility.ExecReadSleeveList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (sleeveList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoSleeveList = sleeveList;
                }

                if (prm.ZatsuShiryoList)
                {
                    var zatsuShiryoList = Utility.ExecReadProcedureUtility.ExecReadZatsuShiryoList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (zatsuShiryoList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZatsuShiryoList = zatsuShiryoList;
                }

                // Last list block; the blocks after it are driven by Hiroi flags.
                if (prm.YukaHanyoList)
                {
                    var yukaHanyoList = Utility.ExecReadProcedureUtility.ExecReadYukaHanyoList(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (yukaHanyoList == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYukaHanyoList = yukaHanyoList;
                }

                // Either flag of the pair runs the same reads; which one is set, or whether both
                // are, does not change what is fetched. For example, KisoHiroiTantai false with
                // KisoHiroiFusezu true still reads the ToriInf data and then the Hiroi data.
                if (prm.KisoHiroiTantai || prm.KisoHiroiFusezu)
                {
                    // In this block and in each similar block below that has a ToriInf read,
                    // ToriInf is read before Hiroi. A null ToriInf result therefore leaves that
                    // block's Hiroi property unset.
                    var kisoToriInfo = Utility.ExecReadProcedureUtility.ExecReadKisoToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kisoToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKisoToriInfo = kisoToriInfo;

                    var kisoHiroi = Utility.ExecReadProcedureUtility.ExecReadKisoHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kisoHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKisoHiroi = kisoHiroi;
                }

                // Same two-step pattern as the Kiso block: ToriInf into motoHashiraToriInfo, then
                // Hiroi into motoHashiraHiroi, triggered by either of the two flags.
                if (prm.HashiraHiroiTantai || prm.HashiraHiroiFusezu)
                {
                    var hashiraToriInfo = Utility.ExecReadProcedureUtility.ExecReadHashiraToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (hashiraToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHashiraToriInfo = hashiraToriInfo;

                    var hashiraHiroi = Utility.ExecReadProcedureUtility.ExecReadHashiraHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (hashiraHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHashiraHiroi = hashiraHiroi;
                }

                // This pair of flags triggers three reads rather than two: ToriInf, Hiroi, then
                // the HariSleeve data, in that order.
                if (prm.HariHiroiTantai || prm.HariHiroiFusezu)
                {
                    var hariToriInfo = Utility.ExecReadProcedureUtility.ExecReadHariToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (hariToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHariToriInfo = hariToriInfo;

                    var hariHiroi = Utility.ExecReadProcedureUtility.ExecReadHariHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (hariHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHariHiroi = hariHiroi;

                    // Read only after both earlier reads of this block succeeded; a null here
                    // leaves motoHariToriInfo and motoHariHiroi set while the method returns NG.
                    var hariSleeve = Utility.ExecReadProcedureUtility.ExecReadHariSleeve(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (hariSleeve == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoHariSleeve = hariSleeve;
                }

                // Two reads, ToriInf then Hiroi, for either Yuka flag.
                if (prm.YukaHiroiTantai || prm.YukaHiroiFusezu)
                {
                    var yukaToriInfo = Utility.ExecReadProcedureUtility.ExecReadYukaToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (yukaToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYukaToriInfo = yukaToriInfo;

                    var yukaHiroi = Utility.ExecReadProcedureUtility.ExecReadYukaHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    // If this read fails, motoYukaToriInfo stays set on the returned object while
                    // motoYukaHiroi does not.
                    if (yukaHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYukaHiroi = yukaHiroi;
                }

                // Like the Hari block, three reads: ToriInf, Hiroi, then the Tategu data into
                // motoKabeTategu.
                if (prm.KabeHiroiTantai || prm.KabeHiroiFusezu)
                {
                    var kabeToriInfo = Utility.ExecReadProcedureUtility.ExecReadKabeToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kabeToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKabeToriInfo = kabeToriInfo;

                    var kabeHiroi = Utility.ExecReadProcedureUtility.ExecReadKabeHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    // Hiroi is read before Tategu here, so a null Hiroi result leaves the Tategu
                    // data unread.
                    if (kabeHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKabeHiroi = kabeHiroi;

                    var kabeTategu = Utility.ExecReadProcedureUtility.ExecReadKabeTategu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kabeTategu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKabeTategu = kabeTategu;
                }

                // Unlike the blocks around it, only one flag, KabeshikiHiroiTantai, starts this
                // block. Its two reads use the Kbshiki helper names and fill motoKbshikiToriInfo
                // and motoKbshikiHiroi.
                if (prm.KabeshikiHiroiTantai)
                {
                    var kbshikiToriInfo = Utility.ExecReadProcedureUtility.ExecReadKbshikiToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kbshikiToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKbshikiToriInfo = kbshikiToriInfo;

                    var kbshikiHiroi = Utility.ExecReadProcedureUtility.ExecReadKbshikiHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kbshikiHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKbshikiHiroi = kbshikiHiroi;
                }

                // Two reads, ToriInf then Hiroi, for either Kaidan flag; a null ToriInf leaves
                // motoKaidanHiroi unset.
                if (prm.KaidanHiroiTantai || prm.KaidanHiroiFusezu)
                {
                    var kaidanToriInfo = Utility.ExecReadProcedureUtility.ExecReadKaidanToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kaidanToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKaidanToriInfo = kaidanToriInfo;

                    var kaidanHiroi = Utility.ExecReadProcedureUtility.ExecReadKaidanHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (kaidanHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoKaidanHiroi = kaidanHiroi;
                }

                // Same two-step pattern for the Parapet pair, filling motoParapetToriInfo and then
                // motoParapetHiroi.
                if (prm.ParapetHiroiTantai || prm.ParapetHiroiFusezu)
                {
                    var parapetToriInfo = Utility.ExecReadProcedureUtility.ExecReadParapetToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (parapetToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoParapetToriInfo = parapetToriInfo;

                    var parapetHiroi = Utility.ExecReadProcedureUtility.ExecReadParapetHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (parapetHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoParapetHiroi = parapetHiroi;
                }

                // Driven by the single flag ZatsuShiryoHiroi, with no Tantai or Fusezu pair; it
                // still reads ToriInf before Hiroi.
                if (prm.ZatsuShiryoHiroi)
                {
                    var zatsuShiryoToriInfo = Utility.ExecReadProcedureUtility.ExecReadZatsuShiryoToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (zatsuShiryoToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZatsuShiryoToriInfo = zatsuShiryoToriInfo;

                    var zatsuShiryoHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuShiryoHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (zatsuShiryoHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZatsuShiryoHiroi = zatsuShiryoHiroi;
                }

                // Three flags share this block. Any one of ZatsuHiroiA, ZatsuHiroiB or
                // ZatsuHiroiFusezu is enough, and setting more than one still reads the data only
                // once.
                if (prm.ZatsuHiroiA || prm.ZatsuHiroiB || prm.ZatsuHiroiFusezu)
                {
                    var zatsuToriInfo = KRCS.Utility.ExecReadProcedureUtility.ExecReadZatsuToriInf(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (zatsuToriInfo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZatsuToriInfo = zatsuToriInfo;

                    var zatsuHiroi = Utility.ExecReadProcedureUtility.ExecReadZatsuHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (zatsuHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZatsuHiroi = zatsuHiroi;
                }

                // This block and the next each make a single Hiroi read with no ToriInf read
                // before it, triggered by either flag of its pair.
                if (prm.SobanShiryoHiroiTantai || prm.SobanShiryoHiroiFusezu)
                {
                    var sobanShiryoHiroi = Utility.ExecReadProcedureUtility.ExecReadSobanShiryoHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (sobanShiryoHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoSobanShiryoHiroi = sobanShiryoHiroi;
                }

                // The result goes to motoYukaShiryoHiroi and does not depend on the YukaHiroi
                // flags above.
                if (prm.YukaShiryoHiroiTantai || prm.YukaShiryoHiroiFusezu)
                {
                    var yukaShiryoHiroi = Utility.ExecReadProcedureUtility.ExecReadYukaShiryoHiroi(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM, null);
                    if (yukaShiryoHiroi == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoYukaShiryoHiroi = yukaShiryoHiroi;
                }

                // Four reads into properties whose names differ from the helpers: Zaishitsu into
                // motoZaishitsu, Zaishu into motoBukenZaishu, Zairyo into motoBukenZairyo and
                // Jidotanju into motoJidoTanju. This is the last flag block, so success here leads
                // straight to the OK status.
                if (prm.TekotsuMaster)
                {
                    var zaishitsu = Utility.ExecReadProcedureUtility.ExecReadTekotsuZaishitsu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (zaishitsu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoZaishitsu = zaishitsu;

                    var bukenZaishu = Utility.ExecReadProcedureUtility.ExecReadTekotsuZaishu(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (bukenZaishu == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoBukenZaishu = bukenZaishu;

                    var bukenZairyo = Utility.ExecReadProcedureUtility.ExecReadTekotsuZairyo(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    // The third read of the block; a null here returns with motoZaishitsu and
                    // motoBukenZaishu already filled.
                    if (bukenZairyo == null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoBukenZairyo = bukenZairyo;

                    var jidoTanju = Utility.ExecReadProcedureUtility.ExecReadTekotsuJidotanju(this, prm.TabukenInf.TabukenDBConnection, prm.TabukenInf.Tabuken.BUKEN_NM);
                    if (jidoTanju is null)
                    {
                        this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                        return this.returnResponse(prm);
                    }
                    prm.motoJidoTanju = jidoTanju;
                }

                // OK is recorded only after every read requested by the flags returned non-null.
                // Each failure path returns earlier, so reaching this line means this call
                // recorded no NG.
                this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.OK);
            }
            catch
            {
                // Catches every exception type without looking at it, so no error detail is passed
                // on from here. The caller sees only NG plus whatever moto properties were set
                // before the exception.
                this.setStatus(KRC.Constant.ServiceStatusConstant.STATUS_OK_NG.NG);
                return this.returnResponse(prm);
            }

            // Only the success path reaches this line, because every failure inside the try and
            // the catch itself return earlier. It returns the same prm that came in, now filled.
            return this.returnResponse(prm);
        }
        #endregion
        #endregion
    }
}
