namespace K_RC_SERVER.Calc
{
    public partial class N010_YukaKeisan : N000_KeisanKyotsu
    {
        /// <summary>
        /// 短辺上端筋のボイド情報セット
        /// </summary>
        private void setVoidTanpenUwaInfo(eUD_FLG eUSflg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {
            switch (eArea)
            {
                case ePOS_AREA.A:
                    // The _1 set of ZAI_CD, KEI and HON goes to setVoidTekinHon1, and the _2 set
                    // on the next line goes to setVoidTekinHon2. Each helper gets uVoidbui by ref,
                    // so whatever it writes stays in the record for the steps that follow.
                    setVoidTekinHon1(V.TANPEN_UWA_A_ZAI_CD_1, V.TANPEN_UWA_A_KEI_1, V.TANPEN_UWA_A_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_A_ZAI_CD_2, V.TANPEN_UWA_A_KEI_2, V.TANPEN_UWA_A_HON_2, ref uVoidbui);
                    // The ?? 0 turns an unset pitch into 0 rather than leaving a null. For
                    // example, a null TANPEN_UWA_A_PITCH_METER gives dPitm = 0, while 0.2 gives
                    // dPitm = 0.2. The same fallback applies to iHabaKei and dHabaPitm below.
                    uVoidbui.dPitm = V.TANPEN_UWA_A_PITCH_METER ?? 0;
                    // sHabaZai is copied as it is, with no ?? fallback, unlike the three numeric
                    // fields around it.
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_A_ZAI_CD;
                    // The HABADOME properties are keyed only by area, with no UWA or SHITA part.
                    // setVoidTanpenShitaInfo therefore writes these same values for the same area.
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_A_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_A_PITCH_METER ?? 0;
                    // setVoidInfoSb runs last in each case, so it receives the record only after
                    // both bar groups, the pitch and the HABADOME values are written. Moving it
                    // above those lines would hand it whatever uVoidbui held before. It is also
                    // given eCT_FLG.短辺 together with the caller's eUSflg and eArea, which tells it
                    // the direction, the upper or lower side, and the area of the record.
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                // Case B and every case after it repeat case A's steps with their own area's
                // properties, so the notes on case A apply to each of them.
                case ePOS_AREA.B:
                    setVoidTekinHon1(V.TANPEN_UWA_B_ZAI_CD_1, V.TANPEN_UWA_B_KEI_1, V.TANPEN_UWA_B_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_B_ZAI_CD_2, V.TANPEN_UWA_B_KEI_2, V.TANPEN_UWA_B_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_B_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_B_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_B_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_B_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.C:
                    setVoidTekinHon1(V.TANPEN_UWA_C_ZAI_CD_1, V.TANPEN_UWA_C_KEI_1, V.TANPEN_UWA_C_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_C_ZAI_CD_2, V.TANPEN_UWA_C_KEI_2, V.TANPEN_UWA_C_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_C_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_C_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_C_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_C_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.D:
                    setVoidTekinHon1(V.TANPEN_UWA_D_ZAI_CD_1, V.TANPEN_UWA_D_KEI_1, V.TANPEN_UWA_D_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_D_ZAI_CD_2, V.TANPEN_UWA_D_KEI_2, V.TANPEN_UWA_D_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_D_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_D_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_D_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_D_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.E:
                    setVoidTekinHon1(V.TANPEN_UWA_E_ZAI_CD_1, V.TANPEN_UWA_E_KEI_1, V.TANPEN_UWA_E_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_E_ZAI_CD_2, V.TANPEN_UWA_E_KEI_2, V.TANPEN_UWA_E_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_E_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_E_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_E_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_E_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.F:
                    setVoidTekinHon1(V.TANPEN_UWA_F_ZAI_CD_1, V.TANPEN_UWA_F_KEI_1, V.TANPEN_UWA_F_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_F_ZAI_CD_2, V.TANPEN_UWA_F_KEI_2, V.TANPEN_UWA_F_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_F_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_F_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_F_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_F_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.G:
                    setVoidTekinHon1(V.TANPEN_UWA_G_ZAI_CD_1, V.TANPEN_UWA_G_KEI_1, V.TANPEN_UWA_G_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_G_ZAI_CD_2, V.TANPEN_UWA_G_KEI_2, V.TANPEN_UWA_G_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_G_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_G_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_G_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_G_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.H:
                    setVoidTekinHon1(V.TANPEN_UWA_H_ZAI_CD_1, V.TANPEN_UWA_H_KEI_1, V.TANPEN_UWA_H_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_H_ZAI_CD_2, V.TANPEN_UWA_H_KEI_2, V.TANPEN_UWA_H_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_H_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_H_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_H_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_H_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.I:
                    setVoidTekinHon1(V.TANPEN_UWA_I_ZAI_CD_1, V.TANPEN_UWA_I_KEI_1, V.TANPEN_UWA_I_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_UWA_I_ZAI_CD_2, V.TANPEN_UWA_I_KEI_2, V.TANPEN_UWA_I_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_UWA_I_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_I_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_I_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_I_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
            }
        }

        /// <summary>
        /// 短辺下端筋のボイド情報セット
        /// </summary>
        private void setVoidTanpenShitaInfo(eUD_FLG eUSflg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {
            switch (eArea)
            {
                // Each case mirrors the upper routine step for step. TANPEN_SHITA_x properties
                // take the place of TANPEN_UWA_x for the two bar groups and the pitch.
                case ePOS_AREA.A:
                    setVoidTekinHon1(V.TANPEN_SHITA_A_ZAI_CD_1, V.TANPEN_SHITA_A_KEI_1, V.TANPEN_SHITA_A_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_A_ZAI_CD_2, V.TANPEN_SHITA_A_KEI_2, V.TANPEN_SHITA_A_HON_2, ref uVoidbui);
                    // A null TANPEN_SHITA_x_PITCH_METER gives dPitm = 0, the same fallback as in
                    // the upper routine.
                    uVoidbui.dPitm = V.TANPEN_SHITA_A_PITCH_METER ?? 0;
                    // These three lines match the corresponding lines of setVoidTanpenUwaInfo. A
                    // record built for the upper bars and one built for the lower bars of the same
                    // area end up with the same sHabaZai, iHabaKei and dHabaPitm.
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_A_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_A_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_A_PITCH_METER ?? 0;
                    // When this routine is reached through setVoidTanpenInfo, eUSflg is always 下筋,
                    // so setVoidInfoSb sees the lower direction. A direct call with another flag
                    // passes that flag through unchanged.
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.B:
                    setVoidTekinHon1(V.TANPEN_SHITA_B_ZAI_CD_1, V.TANPEN_SHITA_B_KEI_1, V.TANPEN_SHITA_B_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_B_ZAI_CD_2, V.TANPEN_SHITA_B_KEI_2, V.TANPEN_SHITA_B_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_B_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_B_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_B_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_B_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.C:
                    setVoidTekinHon1(V.TANPEN_SHITA_C_ZAI_CD_1, V.TANPEN_SHITA_C_KEI_1, V.TANPEN_SHITA_C_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_C_ZAI_CD_2, V.TANPEN_SHITA_C_KEI_2, V.TANPEN_SHITA_C_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_C_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_C_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_C_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_C_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.D:
                    setVoidTekinHon1(V.TANPEN_SHITA_D_ZAI_CD_1, V.TANPEN_SHITA_D_KEI_1, V.TANPEN_SHITA_D_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_D_ZAI_CD_2, V.TANPEN_SHITA_D_KEI_2, V.TANPEN_SHITA_D_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_D_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_D_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_D_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_D_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.E:
                    setVoidTekinHon1(V.TANPEN_SHITA_E_ZAI_CD_1, V.TANPEN_SHITA_E_KEI_1, V.TANPEN_SHITA_E_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_E_ZAI_CD_2, V.TANPEN_SHITA_E_KEI_2, V.TANPEN_SHITA_E_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_E_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_E_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_E_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_E_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.F:
                    setVoidTekinHon1(V.TANPEN_SHITA_F_ZAI_CD_1, V.TANPEN_SHITA_F_KEI_1, V.TANPEN_SHITA_F_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_F_ZAI_CD_2, V.TANPEN_SHITA_F_KEI_2, V.TANPEN_SHITA_F_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_F_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_F_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_F_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_F_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.G:
                    setVoidTekinHon1(V.TANPEN_SHITA_G_ZAI_CD_1, V.TANPEN_SHITA_G_KEI_1, V.TANPEN_SHITA_G_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_G_ZAI_CD_2, V.TANPEN_SHITA_G_KEI_2, V.TANPEN_SHITA_G_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_G_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_G_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_G_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_G_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.H:
                    setVoidTekinHon1(V.TANPEN_SHITA_H_ZAI_CD_1, V.TANPEN_SHITA_H_KEI_1, V.TANPEN_SHITA_H_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_H_ZAI_CD_2, V.TANPEN_SHITA_H_KEI_2, V.TANPEN_SHITA_H_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_H_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_H_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_H_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_H_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
                case ePOS_AREA.I:
                    setVoidTekinHon1(V.TANPEN_SHITA_I_ZAI_CD_1, V.TANPEN_SHITA_I_KEI_1, V.TANPEN_SHITA_I_HON_1, ref uVoidbui);
                    setVoidTekinHon2(V.TANPEN_SHITA_I_ZAI_CD_2, V.TANPEN_SHITA_I_KEI_2, V.TANPEN_SHITA_I_HON_2, ref uVoidbui);
                    uVoidbui.dPitm = V.TANPEN_SHITA_I_PITCH_METER ?? 0;
                    uVoidbui.sHabaZai = V.TANPEN_HABADOME_I_ZAI_CD;
                    uVoidbui.iHabaKei = V.TANPEN_HABADOME_I_KEI ?? 0;
                    uVoidbui.dHabaPitm = V.TANPEN_HABADOME_I_PITCH_METER ?? 0;
                    setVoidInfoSb(eCT_FLG.短辺, eUSflg, eArea, ref uVoidbui);
                    break;
            }
        }

        /// <summary>
        /// 短辺のボイド情報セット
        /// </summary>
        private void setVoidTanpenInfo(eUD_FLG eUSflg, ePOS_AREA eArea, ref typeCalVoidBui uVoidbui)
        {
            // The routing depends on eUSflg alone. eArea and uVoidbui are handed unchanged to the
            // chosen routine, which does the area switch itself.
            switch(eUSflg)
            {
                // 上筋 selects the routine that reads TANPEN_UWA_x properties.
                case eUD_FLG.上筋:
                    setVoidTanpenUwaInfo(eUSflg, eArea, ref uVoidbui);
                    break;
                // 下筋 selects the routine that reads TANPEN_SHITA_x properties. Any other eUD_FLG
                // value matches neither case and there is no default. In that case the record
                // comes back unchanged and setVoidInfoSb is not called.
                case eUD_FLG.下筋:
                    setVoidTanpenShitaInfo(eUSflg, eArea, ref uVoidbui);
                    break;
             }
        }
    }
}
