/*
 * Fills a typeCalVoidBui record, passed by ref, with bar data for the 長辺 layout by copying fields
 * of V chosen by layer (上筋 or 下筋) and area (A to I). setVoidInforMain is the entry point and
 * branches on the side flag. 長辺 goes to setVoidChohenInfo, which branches on the layer flag into
 * setVoidChohenUwaInfo or setVoidChohenShitaInfo. Each area case in those two methods does the
 * same steps in the same order: it calls setVoidTekinHon1 and setVoidTekinHon2, sets the pitch and
 * 幅止め fields, and calls setVoidInfoSb last. Any missing numeric value becomes 0, and any flag or
 * area that no case matches leaves the record untouched.
 */
using K_RC_COMMON_LIB;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using K_RC_SERVER_LIB;

namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        #region 調整長さ配置時用情報

        /// <summary>
        /// 調整長さ配置時　帯筋情報更新
        /// </summary>
        private void setVoidChohenUwaInfo(eUD_FLG eUSfg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {
            switch (eArea)
            {
                // Area A is the first of nine cases. All nine differ only in the letter embedded
                // in the V field names, so a change to one case must be repeated in the other
                // eight to keep them consistent.
                case ePOS_AREA.A:
                    //帯筋置換「上A」
                    setVoidTekinHon1(V.CHOHEN_UWA_A_ZAI_CD_1, V.CHOHEN_UWA_A_KEI_1, V.CHOHEN_UWA_A_HON_1, ref uVoidbui);
                    // Slot 1 and slot 2 go through separate helpers, each given its own ZAI_CD,
                    // KEI and HON triple. Both calls pass uVoidbui by ref, so each helper writes
                    // straight into the caller's record.
                    setVoidTekinHon2(V.CHOHEN_UWA_A_ZAI_CD_2, V.CHOHEN_UWA_A_KEI_2, V.CHOHEN_UWA_A_HON_2, ref uVoidbui);
                    // A null pitch becomes 0 rather than being left null. For example, if
                    // CHOHEN_UWA_A_PITCH_METER is null, dPitm ends as 0.0, and code that later
                    // reads dPitm cannot tell a missing value from a real zero.
                    uVoidbui.dPitm = V.CHOHEN_UWA_A_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_A_ZAI_CD;
                    // The diameter and the pitch of the 幅止め row fall back to 0 when null, the same
                    // way dPitm does above.
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_A_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_A_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area B repeats the steps of area A, using the CHOHEN_UWA_B and CHOHEN_HABADOME_B
                // fields.
                case ePOS_AREA.B:
                    //帯筋置換「上B」
                    setVoidTekinHon1(V.CHOHEN_UWA_B_ZAI_CD_1, V.CHOHEN_UWA_B_KEI_1, V.CHOHEN_UWA_B_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_B_ZAI_CD_2, V.CHOHEN_UWA_B_KEI_2, V.CHOHEN_UWA_B_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_B_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_B_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_B_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_B_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area C uses the CHOHEN_UWA_C and CHOHEN_HABADOME_C fields.
                case ePOS_AREA.C:
                    //帯筋置換「上C」
                    setVoidTekinHon1(V.CHOHEN_UWA_C_ZAI_CD_1, V.CHOHEN_UWA_C_KEI_1, V.CHOHEN_UWA_C_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_C_ZAI_CD_2, V.CHOHEN_UWA_C_KEI_2, V.CHOHEN_UWA_C_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_C_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_C_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_C_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_C_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area D uses the CHOHEN_UWA_D and CHOHEN_HABADOME_D fields.
                case ePOS_AREA.D:
                    //帯筋置換「上D」
                    setVoidTekinHon1(V.CHOHEN_UWA_D_ZAI_CD_1, V.CHOHEN_UWA_D_KEI_1, V.CHOHEN_UWA_D_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_D_ZAI_CD_2, V.CHOHEN_UWA_D_KEI_2, V.CHOHEN_UWA_D_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_D_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_D_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_D_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_D_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area E uses the CHOHEN_UWA_E and CHOHEN_HABADOME_E fields.
                case ePOS_AREA.E:
                    //帯筋置換「上E」
                    setVoidTekinHon1(V.CHOHEN_UWA_E_ZAI_CD_1, V.CHOHEN_UWA_E_KEI_1, V.CHOHEN_UWA_E_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_E_ZAI_CD_2, V.CHOHEN_UWA_E_KEI_2, V.CHOHEN_UWA_E_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_E_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_E_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_E_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_E_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area F uses the CHOHEN_UWA_F and CHOHEN_HABADOME_F fields.
                case ePOS_AREA.F:
                    //帯筋置換「上F」
                    setVoidTekinHon1(V.CHOHEN_UWA_F_ZAI_CD_1, V.CHOHEN_UWA_F_KEI_1, V.CHOHEN_UWA_F_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_F_ZAI_CD_2, V.CHOHEN_UWA_F_KEI_2, V.CHOHEN_UWA_F_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_F_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_F_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_F_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_F_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area G uses the CHOHEN_UWA_G and CHOHEN_HABADOME_G fields.
                case ePOS_AREA.G:
                    //帯筋置換「上G」
                    setVoidTekinHon1(V.CHOHEN_UWA_G_ZAI_CD_1, V.CHOHEN_UWA_G_KEI_1, V.CHOHEN_UWA_G_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_G_ZAI_CD_2, V.CHOHEN_UWA_G_KEI_2, V.CHOHEN_UWA_G_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_G_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_G_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_G_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_G_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area H uses the CHOHEN_UWA_H and CHOHEN_HABADOME_H fields.
                case ePOS_AREA.H:
                    //帯筋置換「上H」
                    setVoidTekinHon1(V.CHOHEN_UWA_H_ZAI_CD_1, V.CHOHEN_UWA_H_KEI_1, V.CHOHEN_UWA_H_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_H_ZAI_CD_2, V.CHOHEN_UWA_H_KEI_2, V.CHOHEN_UWA_H_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_H_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_H_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_H_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_H_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                case ePOS_AREA.I:
                    //帯筋置換「上I」
                    setVoidTekinHon1(V.CHOHEN_UWA_I_ZAI_CD_1, V.CHOHEN_UWA_I_KEI_1, V.CHOHEN_UWA_I_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_UWA_I_ZAI_CD_2, V.CHOHEN_UWA_I_KEI_2, V.CHOHEN_UWA_I_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_UWA_I_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_I_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_I_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_I_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;
            }
        }

        /// <summary>
        /// 調整長さ配置時　帯筋情報更新
        /// </summary>
        private void setVoidChohenShitaInfo(eUD_FLG eUSfg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {
            // This method mirrors the 上筋 method case for case, except that the slot and pitch
            // fields come from CHOHEN_SHITA_x. The 幅止め fields are the same CHOHEN_HABADOME_x
            // fields the upper method reads, so one 幅止め value per area feeds both layers. As in
            // the upper method, there is no default branch and an unmatched area leaves uVoidbui
            // unchanged.
            switch (eArea)
            {
                // Area A reads CHOHEN_SHITA_A for slots 1 and 2 and for the pitch, and reads
                // CHOHEN_HABADOME_A for 幅止め.
                case ePOS_AREA.A:
                    //帯筋置換「下A」
                    setVoidTekinHon1(V.CHOHEN_SHITA_A_ZAI_CD_1, V.CHOHEN_SHITA_A_KEI_1, V.CHOHEN_SHITA_A_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_A_ZAI_CD_2, V.CHOHEN_SHITA_A_KEI_2, V.CHOHEN_SHITA_A_HON_2, ref uVoidbui);
                    // A null CHOHEN_SHITA_A_PITCH_METER becomes 0, just as in the upper layer.
                    uVoidbui.dPitm = V.CHOHEN_SHITA_A_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_A_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_A_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_A_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area B uses the CHOHEN_SHITA_B fields and the shared CHOHEN_HABADOME_B fields.
                case ePOS_AREA.B:
                    //帯筋置換「下B」
                    setVoidTekinHon1(V.CHOHEN_SHITA_B_ZAI_CD_1, V.CHOHEN_SHITA_B_KEI_1, V.CHOHEN_SHITA_B_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_B_ZAI_CD_2, V.CHOHEN_SHITA_B_KEI_2, V.CHOHEN_SHITA_B_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_B_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_B_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_B_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_B_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area C uses the CHOHEN_SHITA_C fields and the shared CHOHEN_HABADOME_C fields.
                case ePOS_AREA.C:
                    //帯筋置換「下C」
                    setVoidTekinHon1(V.CHOHEN_SHITA_C_ZAI_CD_1, V.CHOHEN_SHITA_C_KEI_1, V.CHOHEN_SHITA_C_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_C_ZAI_CD_2, V.CHOHEN_SHITA_C_KEI_2, V.CHOHEN_SHITA_C_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_C_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_C_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_C_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_C_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area D uses the CHOHEN_SHITA_D fields and the shared CHOHEN_HABADOME_D fields.
                case ePOS_AREA.D:
                    //帯筋置換「下D」
                    setVoidTekinHon1(V.CHOHEN_SHITA_D_ZAI_CD_1, V.CHOHEN_SHITA_D_KEI_1, V.CHOHEN_SHITA_D_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_D_ZAI_CD_2, V.CHOHEN_SHITA_D_KEI_2, V.CHOHEN_SHITA_D_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_D_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_D_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_D_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_D_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area E uses the CHOHEN_SHITA_E fields and the shared CHOHEN_HABADOME_E fields.
                case ePOS_AREA.E:
                    //帯筋置換「下E」
                    setVoidTekinHon1(V.CHOHEN_SHITA_E_ZAI_CD_1, V.CHOHEN_SHITA_E_KEI_1, V.CHOHEN_SHITA_E_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_E_ZAI_CD_2, V.CHOHEN_SHITA_E_KEI_2, V.CHOHEN_SHITA_E_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_E_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_E_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_E_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_E_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area F uses the CHOHEN_SHITA_F fields and the shared CHOHEN_HABADOME_F fields.
                case ePOS_AREA.F:
                    //帯筋置換「下F」
                    setVoidTekinHon1(V.CHOHEN_SHITA_F_ZAI_CD_1, V.CHOHEN_SHITA_F_KEI_1, V.CHOHEN_SHITA_F_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_F_ZAI_CD_2, V.CHOHEN_SHITA_F_KEI_2, V.CHOHEN_SHITA_F_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_F_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_F_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_F_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_F_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area G uses the CHOHEN_SHITA_G fields and the shared CHOHEN_HABADOME_G fields.
                case ePOS_AREA.G:
                    //帯筋置換「下G」
                    setVoidTekinHon1(V.CHOHEN_SHITA_G_ZAI_CD_1, V.CHOHEN_SHITA_G_KEI_1, V.CHOHEN_SHITA_G_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_G_ZAI_CD_2, V.CHOHEN_SHITA_G_KEI_2, V.CHOHEN_SHITA_G_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_G_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_G_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_G_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_G_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                // Area H uses the CHOHEN_SHITA_H fields and the shared CHOHEN_HABADOME_H fields.
                case ePOS_AREA.H:
                    //帯筋置換「下H」
                    setVoidTekinHon1(V.CHOHEN_SHITA_H_ZAI_CD_1, V.CHOHEN_SHITA_H_KEI_1, V.CHOHEN_SHITA_H_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_H_ZAI_CD_2, V.CHOHEN_SHITA_H_KEI_2, V.CHOHEN_SHITA_H_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_H_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_H_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_H_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_H_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;

                case ePOS_AREA.I:
                    //帯筋置換「下I」
                    setVoidTekinHon1(V.CHOHEN_SHITA_I_ZAI_CD_1, V.CHOHEN_SHITA_I_KEI_1, V.CHOHEN_SHITA_I_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.CHOHEN_SHITA_I_ZAI_CD_2, V.CHOHEN_SHITA_I_KEI_2, V.CHOHEN_SHITA_I_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.CHOHEN_SHITA_I_PITCH_METER ?? 0;
                    //張間筋置換情報　上(外端の張間筋情報「上」列削除)
                    uVoidbui.sHabaZai = V.CHOHEN_HABADOME_I_ZAI_CD;
                    uVoidbui.iHabaKei = V.CHOHEN_HABADOME_I_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.CHOHEN_HABADOME_I_PITCH_METER ?? 0;
                    //側面筋計算
                    setVoidInfoSb(eCT_FLG.長辺, eUSfg, eArea, ref uVoidbui);
                    break;
            }
        }

        /// <summary>
        /// 調整長さ配置時　帯筋情報更新
        /// </summary>
        private void setVoidChohenInfo(eUD_FLG eUSflg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {
            // Only 上筋 and 下筋 are handled. Any other eUD_FLG value falls through without a call, so
            // uVoidbui comes back untouched.
            switch (eUSflg)
            {
                case eUD_FLG.上筋:
                    // The flag is passed on to the layer method because setVoidInfoSb still needs
                    // it further down the chain.
                    setVoidChohenUwaInfo(eUSflg, eArea, ref uVoidbui);
                    break;

                case eUD_FLG.下筋:
                    // For example, (下筋, E) ends in the 下 E case, which reads CHOHEN_SHITA_E_* and
                    // CHOHEN_HABADOME_E_*.
                    setVoidChohenShitaInfo(eUSflg, eArea, ref uVoidbui);
                    break;
            }
        }
        #endregion

        #region 汎用処理



        /// <summary>
        /// 梁の配根情報を更新して返す
        /// </summary>
        private void setVoidInforMain(eCT_FLG eCtfg, eUD_FLG eUSfg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {

            // This is the single dispatch point on the side flag. A full trace is
            // setVoidInforMain(長辺, 上筋, C), then setVoidChohenInfo, then setVoidChohenUwaInfo, then
            // case C. A side value other than 短辺 or 長辺 does nothing.
            switch (eCtfg)
            {
                case eCT_FLG.短辺:
                    //短辺配置　調整長さ　配根情報
                    setVoidTanpenInfo(eUSfg, eArea, ref uVoidbui);
                    break;

                case eCT_FLG.長辺:
                    //調整長さ配置時　帯筋情報更新
                    setVoidChohenInfo(eUSfg, eArea, ref uVoidbui);
                    break;
            }
        }
        #endregion

    }
}
