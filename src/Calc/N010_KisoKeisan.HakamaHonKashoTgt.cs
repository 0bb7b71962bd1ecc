/*
 * Works out the edge-bar groups of a footing-beam calculation: how many bars each group gets, at
 * how many places, the joint count and joint length of each, and the top main bars used for shapes
 * G and H. A group's count comes either from a fixed count in D or R or from a length divided by a
 * pitch. The flag sCal.bDokuritsufg picks the D inputs and the shape-dependent formulas, or the R
 * and K inputs and simpler ones. sCal.KEIJO_KBN picks the formula or fixed values inside each
 * method. All results go into the tekin_hon, tekin_kasho, tgt_kasho and tgt_len fields of the uT*
 * objects held by the class, so later steps can read them.
 */
using System;
using K_RC_COMMON_LIB.Constant;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Utility;

namespace K_RC_SERVER.Calc
{
    /// <summary>
    /// NET/ВЫљуюгУеѕу«ЌтЄдуљє№йБжюЄжФ«№йЏт▒љлдУгЏсЃ╗сЃ╗сЂљтѕФ№йдуюїтіЅРѕ»сЃ╗сѓхсЃ╗»у┤ГТўЙУГЏсЃ╗ 
    /// </summary>
    public partial class N010_KisoKeisan : N000_KeisanKyotsu
    {
        //Т║ўфЯ№йќжюЄС╣Ют»ЙуЂден┤ЯксЃ╗жѕ┤сѓЊТЉ»№йБУГЏсЃ╗сЂюуЂФ№йцжюЄуџфРУЋ┐сЃ╗сЃ╗сЃ╗сЂў
        private void setCalTetsuHakamaTekinHon()
        {

            // Short-side counts below divide the long-side lengths (dChohen_*) by the short-side
            // pitch, and long-side counts divide the short-side lengths (dTanpenUs_*) by the
            // long-side pitch.
            decimal dTanpenUs_1 = sCal.DANMEN_TANPEN_1_METER;       //тіїтцЅуД»№йАсЃ╗сѓЉт╝Ўсѓќждгтї╗сЃ╗жљЙ№йЇТЎФує┤сЃ╗жѕ┤сѓЙТўХууюЅуЏ«сЃ╗сЃ╗сѓЅсЃ╗
            decimal dTanpenUs_2 = sCal.DANMEN_TANPEN_2_METER;       //тіїтцЅуД»№йАсЃ╗сѓЉт╝Ўсѓќждгтї╗сЃ╗жљЙ№йЇТЎФує┤сЃ╗жѕ┤сѓЙТўХууюЅуЏ«сЃ╗сЃ╗сѓЅсЃ╗
            decimal dTakasa_1 = sCal.DANMEN_TAKASA_1_METER;         //тіїтцЅуД»№йАсЃ╗сѓЉФЯУЌ╗жџљУФъсЃ╗ТдФуЕХу┤ГТўЙУГЏсЃ╗сЃ╗сѓЅсЃ╗
            decimal dTakasa_2 = sCal.DANMEN_TAKASA_2_METER;         //тіїтцЅуД»№йАсЃ╗сѓЉФЯУЌ╗жџљУФъсЃ╗ТдФуЕХу┤ГТўЙУГЏсЃ╗сЃ╗сѓЅсЃ╗
            decimal dChohen_1 = sCal.DANMEN_CHOHEN_1_METER;         //тіїтцЅуД»№йАсЃ╗сѓЉт╝Ўсѓќждгтї╗сЃ╗жў«тЙцсЃ╗у┤ГТўЙУГЏсЃ╗сЃ╗сЃ╗сѓЅсЃ╗
            decimal dChohen_2 = sCal.DANMEN_CHOHEN_2_METER;         //тіїтцЅуД»№йАсЃ╗сѓЉт╝Ўсѓќждгтї╗сЃ╗жў«тЙцсЃ╗у┤ГТўЙУГЏсЃ╗сЃ╗сЃ╗сѓЅсЃ╗
            // This variable holds the fixed short-side count first and is then reused for the
            // fixed long-side count.
            int tanpenhakamaHon = 0;
            //т╝їжѕ┤ТДГтђЦждгтї╗сЃ╗у░ЦугЦТёАсЃ╗
            uTSh1.T.tekin_hon = 0;
            uTSh2.T.tekin_hon = 0;
            uTLh1.T.tekin_hon = 0;
            uTLh2.T.tekin_hon = 0;

            #region жѕ┤т╗░т║Ќжџцсѓљт్ђ№йДжюЄтіБтю│сЃ╗жџцсѓљт్ђ№йДжюЄтіБтю│ 
            // When the flag is true, D supplies the counts and pitches and KEIJO_KBN picks the
            // formula. When it is false, R and K supply them and each side fills only its first
            // group.
            if (sCal.bDokuritsufg)
            {
                //жѕ┤сѓЙу░ЦФ╝ЯжўфсЃ╗жџцсѓљт్ђ№йДжюЄтіБтю│
                tanpenhakamaHon = D.TANPEN_HAKAMA_HON == null ? 0 : (int)(decimal)D.TANPEN_HAKAMA_HON;
                // A fixed count above zero overrides the pitch. A null count is read as 0 and so
                // falls through to the pitch path.
                if (tanpenhakamaHon > 0)
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌухждгтї╗жџцсѓљт్ђ№йДжюЄтіБтю│жѕ┤сѓўсЂѕу╣ЮСИітИЏТдѓжџГУГЏсЃ╗жџцсѓљт్ђ№йДжюЄтіБтю│сЃ╗жџфуЦЅугдсЃ╗
                    uTSh1.T.tekin_hon = tanpenhakamaHon;
                    uTSh2.T.tekin_hon = 0;
                    // The second short group gets the same fixed count only when KEIJO_KBN is null
                    // or empty and the second height in D is positive. A null height compares
                    // false, and any lettered shape keeps the second group at 0.
                    if (string.IsNullOrEmpty(sCal.KEIJO_KBN))
                    {
                        if (D.DANMEN_TAKASA_2_METER > 0)
                        {
                            uTSh2.T.tekin_hon = tanpenhakamaHon;
                        }
                    }
                }
                else
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌухждгтї╗жџцсѓљт్ђ№йДжюЄтіБтю│жѕ┤сѓЦсѓЅт┤ЏжџфуЦЅугдсЃ╗
                    decimal tanpenhakamaPitch = D.TANPEN_HAKAMA_PITCH_METER == null ? 0 : (decimal)D.TANPEN_HAKAMA_PITCH_METER;
                    // A pitch of zero or less skips every formula, so the counts stay at 0. This
                    // also keeps the divisions below from dividing by zero.
                    if (tanpenhakamaPitch > 0)
                    {
                        // A null KEIJO_KBN matches no label, including "", and so does G through
                        // J. Both reach default and leave the reset zeros.
                        switch (sCal.KEIJO_KBN)
                        {
                            case "":                //уюљС╣Ют┤ЏжюЄС╗БРѕџсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗ 
                                // With no second height, null or zero, one group spans the whole
                                // long length and the second group is empty.
                                if (D.DANMEN_TAKASA_2_METER == null || D.DANMEN_TAKASA_2_METER == 0)
                                {
                                    // The count is the rounded number of pitches in the length,
                                    // minus one. Example: 3.0 / 0.2 = 15, giving 14 bars.
                                    uTSh1.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_1 / tanpenhakamaPitch), 0, 1) - 1;
                                    uTSh2.T.tekin_hon = 0;
                                }
                                else
                                {
                                    // With a second height, the first group spans dChohen_2 plus
                                    // one bar. Example: 1.0 / 0.2 = 5, giving 6.
                                    uTSh1.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_2 / tanpenhakamaPitch), 0, 1) + 1;
                                    // The cast applies to the rounded value minus one, and the
                                    // result is then doubled, so this count is always even.
                                    // Example: (3.0 - 1.0) / 2 / 0.2 = 5, then (5 - 1) * 2 = 8,
                                    // one half for each side.
                                    uTSh2.T.tekin_hon = (int)(CommonUtility.M_Round(((dChohen_1 - dChohen_2) / 2 / tanpenhakamaPitch), 0, 1) - 1) * 2;
                                }
                                break;
                            case "A":               //тј╝сЃ╗сЂЌу╣ЮтІБт╝╝уюљС║«сѓЅу╣ЮтёёТейуюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                uTSh1.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_1 / tanpenhakamaPitch), 0, 1) - 1;
                                uTSh2.T.tekin_hon = 0;
                                break;
                            case "B":               //то░сЃ╗у╣ЮСИітИЏУФ»жф╝сЃ╗у╣ЮСИітИЏуюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                // Shape B splits the length: the first group covers the difference
                                // with no adjustment, and the second covers dChohen_2 minus one.
                                // Example: 3.0, 1.0 and pitch 0.2 give 10 and 4.
                                uTSh1.T.tekin_hon = (int)CommonUtility.M_Round(((dChohen_1 - dChohen_2) / tanpenhakamaPitch), 0, 1);
                                uTSh2.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_2 / tanpenhakamaPitch), 0, 1) - 1;
                                break;
                            case "C":               //Т┐▒сЃ╗у╣ЮУдітИЏуюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                            case "D":              //у╕║сЃ╗у╣ЮУдітИЏуюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                // Shapes C and D use the same two formulas as B.
                                uTSh1.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_1 - dChohen_2) / tanpenhakamaPitch, 0, 1);
                                uTSh2.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_2 / tanpenhakamaPitch), 0, 1) - 1;
                                break;
                            case "E":               //уб»у╣ЮсЃ╗уюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                // Shape E gives both groups the same count, taken from the full
                                // first length.
                                uTSh1.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_1 / tanpenhakamaPitch), 0, 1) - 1;
                                uTSh2.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_1 / tanpenhakamaPitch), 0, 1) - 1;
                                break;
                            case "F":               //то░сЃ╗у╣ЮУдітИЏут┤ЏУГДут╗╝уюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                // Shape F repeats the split used by the empty shape when a second
                                // height is present.
                                uTSh1.T.tekin_hon = (int)CommonUtility.M_Round((dChohen_2 / tanpenhakamaPitch), 0, 1) + 1;
                                uTSh2.T.tekin_hon = (int)(CommonUtility.M_Round(((dChohen_1 - dChohen_2) / 2 / tanpenhakamaPitch), 0, 1) - 1) * 2;
                                break;
                            default:
                                break;
                        }
                    }
                }
                //у╣ЮСИітїЎу┤ГТЏє№йХтђЦжџцсѓљт్ђ№йДжюЄтіБтю│жџфуЦЅугдсЃ╗
                tanpenhakamaHon = D.CHOHEN_HAKAMA_HON == null ? 0 : (int)(decimal)D.CHOHEN_HAKAMA_HON;
                // The long side follows the same steps as the short side, with the long-side fixed
                // count, pitch and groups.
                if (tanpenhakamaHon > 0)
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌу╣ЮСИітИЎу┤ГТЏє№йХтђЦждгтї╗жџцсѓљт్ђ№йДжюЄтіБтю│жѕ┤сѓўсЂѕу╣ЮСИітИЏТдѓжџГУГЏсЃ╗жџцсѓљт్ђ№йДжюЄтіБтю│
                    uTLh1.T.tekin_hon = tanpenhakamaHon;
                    uTLh2.T.tekin_hon = 0;
                    // As on the short side, the second long group copies the fixed count only for
                    // a null or empty shape with a positive second height.
                    if (string.IsNullOrEmpty(sCal.KEIJO_KBN))
                    {
                        if (D.DANMEN_TAKASA_2_METER > 0)
                        {
                            uTLh2.T.tekin_hon = tanpenhakamaHon;
                        }
                    }
                }
                else
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌу╣ЮСИітИЎу┤ГТЏє№йХтђЦждгтї╗жџцсѓљт్ђ№йДжюЄтіБтю│жѕ┤сѓЦсѓЅт┤ЏжџФРѕЮТдєжџфсЃ╗
                    decimal chouhenhakamaPitch = D.CHOHEN_HAKAMA_PITCH_METER == null ? 0 : (decimal)D.CHOHEN_HAKAMA_PITCH_METER;
                    // A pitch of zero or less leaves both long groups at 0.
                    if (chouhenhakamaPitch > 0)
                    {
                        switch (sCal.KEIJO_KBN)
                        {
                            case "":                //уюљС╣Ют┤ЏжюЄС╗БРѕџсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                if (D.DANMEN_TAKASA_2_METER == null || D.DANMEN_TAKASA_2_METER == 0)
                                {
                                    // Here the short-side length is divided by the long-side
                                    // pitch. Example: 2.0 / 0.25 = 8, giving 7 bars.
                                    uTLh1.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_1 / chouhenhakamaPitch), 0, 1) - 1;
                                    uTLh2.T.tekin_hon = 0;
                                }
                                else
                                {
                                    uTLh1.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_2 / chouhenhakamaPitch), 0, 1) + 1;
                                    // Same even, two-sided count as the short side. Example: (2.0
                                    // - 1.0) / 2 / 0.25 = 2, then (2 - 1) * 2 = 2.
                                    uTLh2.T.tekin_hon = (int)(CommonUtility.M_Round(((dTanpenUs_1 - dTanpenUs_2) / 2 / chouhenhakamaPitch), 0, 1) - 1) * 2 ;
                                }
                                break;
                            case "A":               //сЃ╗сЃ╗у╣ЮтІБт╝╝уюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                uTLh1.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_1 / chouhenhakamaPitch), 0, 1) - 1;
                                uTLh2.T.tekin_hon = 0;
                                break;
                            case "B":               //сЃ╗сЃ╗сѓЅсЃ╗жў«сЃ╗у╣ЮУдв№йЋсѓЉу╣ЮУЂ┐сЃ╗уюљС╣Ють┤ЏжџФРѕЮТдєжџфсЃ╗жў«сЃ╗
                                uTLh1.T.tekin_hon = (int)CommonUtility.M_Round(((dTanpenUs_1 - dTanpenUs_2) / chouhenhakamaPitch), 0, 1);
                                uTLh2.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_2 / chouhenhakamaPitch), 0, 1) - 1;
                                break;
                            case "C":               //сЃ╗сЃ╗Т┐▒сЃ╗у╣ЮУдітИЏжўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                            case "D":               //сЃ╗сЃ╗у╕║сЃ╗у╣ЮУдітИЏжўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                uTLh1.T.tekin_hon = (int)CommonUtility.M_Round(((dTanpenUs_1 - dTanpenUs_2) / chouhenhakamaPitch), 0, 1);
                                uTLh2.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_2 / chouhenhakamaPitch), 0, 1) - 1;
                                break;
                            case "E":               //сЃ╗сЃ╗уб»у╣ЮсЃ╗уюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                                uTLh1.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_1 / chouhenhakamaPitch), 0, 1) - 1;
                                uTLh2.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_1 / chouhenhakamaPitch), 0, 1) - 1;
                                break;
                            case "F":               //у╕║у┤ЏждгтЦётИѓтИЏжџФРѕЮТдєжџфсЃ╗
                                uTLh1.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_2 / chouhenhakamaPitch), 0, 1) + 1;
                                // Dividing by 2.0M gives the same decimal result as dividing by 2
                                // in the other branches.
                                uTLh2.T.tekin_hon = (int)(CommonUtility.M_Round(((dTanpenUs_1 - dTanpenUs_2) / 2.0M / chouhenhakamaPitch), 0, 1) - 1) * 2;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            #endregion //жѕ┤т╗░т║Ќжџцсѓљт్ђ№йДжюЄтіБтю│сЃ╗жџцсѓљт్ђ№йДжюЄтIЂ
            #region жѕ┤т╗░ТфбжџФРѕЮТд«жўфсЃ╗жџФРѕЮТд«жўф 
            else
            {
                //жѕ┤сѓЙу░ЦФ╝ЯжўфсЃ╗жџцсѓљт్ђ№йДжюЄтіБтю│
                if (R.TANPEN_HAKAMA_HON > 0)
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌухждгтї╗жџфуЦЅугдсЃ╗жџцсѓљт్ђ№йДжюЄтIЂ
                    uTSh1.T.tekin_hon = R.TANPEN_HAKAMA_HON == null ? 0 : (int)R.TANPEN_HAKAMA_HON;
                    uTSh2.T.tekin_hon = 0;
                }
                else
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌухждгтї╗жџцсѓљт్ђ№йДжюЄтIЂ
                    if (R.TANPEN_HAKAMA_PITCH_METER > 0)
                    {

                        // The span is the K dimension plus the absolute left and right extensions
                        // from sCal. A null K dimension counts as 0.
                        decimal shinS = K.SHIN_SUNPO_METER == null ? 0 : (decimal)K.SHIN_SUNPO_METER;//жџцсѓљУјЅсѓЂтФЈжўф№йдсЃ╗сЃ╗жюЄтИ«ТЪЊТ╣ќТИЁсЂЉС║ІТгАу┤Ќуює№йджюЄтІъсЃ╗жўфсЃ╗
                        // A side whose code reads "C" after IsNullSpace adds nothing. Any other
                        // code adds the absolute value of its sCal offset.
                        decimal hidariTnbA = CommonUtility.IsNullSpace(K.HIDARI_KBN) == "C" ? 0 : Math.Abs(sCal.dHidariTnbA);
                        decimal migiTnbA = CommonUtility.IsNullSpace(K.MIGI_KBN) == "C" ? 0 : Math.Abs(sCal.dMigiTnbA);
                        //жџцсѓљУјЅсѓЂтФЈжўф№йдсЃ╗сЂљжџцсѓљт్ђ№йДТбЁСИітЂъсЃ╗т┤ЏУЃїТЪЉжўфсЃ╗
                        decimal tanpenUs = (int)CommonUtility.M_Round((shinS + hidariTnbA + migiTnbA) / (decimal)R.TANPEN_HAKAMA_PITCH_METER, 0, 1) - 1;

                        // tanpenUs already holds a whole number from the int cast above. Example:
                        // (4.0 + 0.5 + 0) / 0.25 = 18, giving 17.
                        uTSh1.T.tekin_hon = (int)tanpenUs;
                        uTSh2.T.tekin_hon = 0;
                    }
                }

                //у╣ЮСИітїЎу┤ГТЏє№йХтђЦжџцсѓљт్ђ№йДжюЄтIЂ
                if (R.CHOHEN_HAKAMA_HON > 0)
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌу╣ЮСИітИЎу┤ГТЏє№йХтђЦждгтї╗жџцсѓљт్ђ№йДжюЄтІъсЃ╗жџфсЃ╗
                    uTLh1.T.tekin_hon = R.CHOHEN_HAKAMA_HON == null ? 0 : (int)R.CHOHEN_HAKAMA_HON;
                    uTLh2.T.tekin_hon = 0;
                }
                else
                {
                    //сЃ╗сЃ╗у╣ЮсЂЌу╣ЮСИітИЎу┤ГТЏє№йХтђЦждгтї╗жџцсѓљт్ђ№йДжюЄтIЂ
                    if (R.CHOHEN_HAKAMA_PITCH_METER > 0)
                    {
                        //сЃ╗сЃ╗у╣ЮсЂЌу╣ЮСИітИЎу┤ГТЏє№йХтђЦу╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗
                        uTLh1.T.tekin_hon = (int)CommonUtility.M_Round((dTanpenUs_1 / (decimal)R.CHOHEN_HAKAMA_PITCH_METER), 0, 1) - 1;
                        uTLh2.T.tekin_hon = 0;
                    }
                    else
                    {
                        // With neither a count nor a pitch, both long groups are set to 0
                        // explicitly. On the short side the same case relies on the reset at the
                        // top instead.
                        uTLh1.T.tekin_hon = 0;
                        uTLh2.T.tekin_hon = 0;
                    }
                }
            }
            #endregion //жѕ┤т╗░ТфбжџФРѕЮТд«жўфсЃ╗жџФРѕЮТд«жўф
        }

        #region жџцсѓљУфЉсЃ╗у┤ЌУГЏтіГС╗ЎуЂЉсЃ╗сЃ╗жўфсЃ╗жџцсѓљУфЉсЃ╗у┤ЌУГЏтіГС╗ЎуЂЉсЃ╗сЃ╗жўф
        /// <summary>
        /// жйЋТІЮТЅ╗жџфуЦЅугдсЃ╗жџцсѓљУфЉсЃ╗у┤ЌУГЏтіГС╗ЎуЂЉ
        /// </summary>
        private void setCalTetsuHkmTnbHkkinTekinHon()
        {

            // The end-bar groups take fixed counts per shape, with no length or pitch involved.
            // The four values are pairs: short first, short second, long first, long second.
            switch (sCal.KEIJO_KBN)//у╣ЮУдІуюљТ║ўфЯ№йќжюЄС╣Ют»ЙТўХТЏє№йХтђЦ
            {
                // The empty shape, E and F all give two bars to each first group and none to the
                // second groups.
                case "":            //уюљС╣Ют┤ЏжюЄС╗БРѕџсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                case "E":           //сЃ╗сЃ╗уб»у╣ЮсЃ╗уюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗сЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                case "F":           //сЃ╗сЃ╗у╕║у┤ЏждгтЦётИѓтИЏсЃ╗сЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                    //жўфУфЉТББТЙётђЦуюљС║Ют┤ЏжюЄС╗БРѕџу╣ЮУЂ┐ ЮЯжўфсЃ╗сѓЃT/THAJ/THBJсЃ╗тЪџсЃ╗сЃ╗жџцсѓљУфЉсЃ╗У▓СРѕдТД»тИЪуЂЉу╣ЮУЦ│уЁЉУінС╗Ют«џУфѕсЃ╗сЂЈУЃ╝жЎдС╣Ют┤ЏжџФРѕЮТдєжџфсЃ╗жў«сЃ╗
                    uTShTnb1.T.tekin_hon = 2;
                    uTShTnb2.T.tekin_hon = 0;
                    uTLhTnb1.T.tekin_hon = 2;
                    uTLhTnb2.T.tekin_hon = 0;
                    break;
                // Shape A gives one bar to each short group and one bar to the first long group
                // only.
                case "A":           //сЃ╗сЃ╗сЂЌу╣ЮтІБт╝╝уюљС╣Ют»ЙУгЏсЃ╗жўфсЃ╗у╣ЮУдв№йЋсѓЉт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗Т╣║тЙїСИісѓЦсѓЅт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗
                    //Т╣║тЙїСИісѓЦсѓЅт┤ЏУЃїТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗ 
                    uTShTnb1.T.tekin_hon = 1;
                    uTShTnb2.T.tekin_hon = 1;
                    uTLhTnb1.T.tekin_hon = 1;
                    uTLhTnb2.T.tekin_hon = 0;
                    break;

                // Shape B gives one bar to each of the four groups.
                case "B":           //сЃ╗сЃ╗сѓЅсЃ╗жў«сЃ╗у╣ЮУдв№йЋсѓЉу╣ЮУЂ┐сЃ╗уюљС╣Ют┤ЏжџФРѕЮТдєжџфсЃ╗жў«сЃ╗Т╣УПЮсЃ╗
                    //жўфсЃ╗сЃ╗у╣ЮУАйУФбтђЦжџцсѓљт్ђ№йДТбЁрдиТ╣╗УҐИтИЏжџфсѓЃсЃ╗жџцсѓљт్ђ№йДТбЁРіЄу╣ЮУеђу┤ЌУГЏтіГС╗ЎуЂЉТ╣║уЁЅт┤ЏжџФРѕЮТдієжў«сѓЅсЃдсЃ╗жў«сЃ╗
                    uTShTnb1.T.tekin_hon = 1;
                    uTShTnb2.T.tekin_hon = 1;
                    uTLhTnb1.T.tekin_hon = 1;
                    uTLhTnb2.T.tekin_hon = 1;
                    break;

                // Shapes C and D put two bars in the first short group and one bar in each long
                // group.
                case "C":           //сЃ╗сЃ╗Т┐▒сЃ╗у╣ЮУдітИЏуюљС║Ют┤ЏжюЄС╗БРѕџу╣ЮсЂЌу╣ЮУЂ┐сЃ╗жўф
                case "D":           //сЃ╗сЃ╗у╕║сЃ╗у╣ЮУдітИЏуюљС║Ют┤ЏжюЄС╗БРѕџу╣ЮсЂЌу╣ЮУЂ┐сЃ╗жўф
                    //жЎљу╣ЮУАйуюљС╣Ют»ЙжџцсѓљТЪЉжў«сѓЅсЃдсЃ╗жў«сЃ╗у╣ЮУАйуюљТІЎУФбтђЦжџцсѓљт్ђ№йДТбЁТББТЙаТев┐№йДу╣ЮжЎду┤єждгУГЏсЃ╗у╣ЮУЂ┐т┤ЏжџФРѕЮТдєжџфсЃ╗
                    uTShTnb1.T.tekin_hon = 2;
                    uTShTnb2.T.tekin_hon = 0;
                    uTLhTnb1.T.tekin_hon = 1;
                    uTLhTnb2.T.tekin_hon = 1;
                    break;

                // Shapes G through J use the same 2, 0, 2, 0 pattern as the empty shape.
                case "G":           //сЃ╗сЃ╗сѓЅсЃ╗жўф
                case "H":           //сЃ╗сЃ╗сѓЅсЃФС╗ЎСИісѓЉуюљТ║ўфЯ№йќ
                case "I":           //сЃ╗сЃ╗у╕║сЃ╗у╣ЮУдітИЏжўфсЃ╗у│╗у╣ЮУЂ┐
                case "J":           //сЃ╗сЃ╗у╣ЮтѓЊ╦єудЈУГЏуаЦсЃ╗грјжўфсЃ╗у╣ЮУдітИЏжўфсЃ╗у│╗у╣ЮУЂ┐
                    //сЃ╗жўфJ/THAJ/THBJсЃ╗у│╗у╣ЮУЂ┐сЃ╗у╣ЮуЋ┐у│ДУГЏу▓▓уф╗у╣ЮУЏФРђ╗у┤ЌУГЏтіГС╗ЎуЂЉсЃ╗у▓▓у╣ЮУЦ│уЁЉУіГуЂЉу╣ЮУЅХтИЏуюљТ║ўфЯ№йќжюЄтіБтю│
                    uTShTnb1.T.tekin_hon = 2;
                    uTShTnb2.T.tekin_hon = 0;
                    uTLhTnb1.T.tekin_hon = 2;
                    uTLhTnb2.T.tekin_hon = 0;
                    break;
                // Any other shape, including a null, leaves the four counts untouched. This method
                // does not reset them, so earlier values remain.
                default:
                    break;
            }
        }

        /// <summary>
        /// жйЋТІЮТЅ╗жџфуЦЅугдсЃ╗жџцсѓљУфЉсЃ╗у┤ЌУГЏтіГС╗ЎуЂЉ
        /// </summary>
        private void setCalTetsuHakamaTekinKasho()
        {
            // For an independent footing, every edge-bar group is placed once. The method returns
            // before the shape switch.
            if (sCal.bDokuritsufg)
            {
                uTSh1.T.tekin_kasho = 1;
                uTSh2.T.tekin_kasho = 1;
                uTLh1.T.tekin_kasho = 1;
                uTLh2.T.tekin_kasho = 1;
                return;
            }

            // Shapes other than G through J, when not independent, leave tekin_kasho as it was.
            switch (sCal.KEIJO_KBN)
            {
                case "G":           //сЃ╗сЃ╗сѓЅсЃ╗жўф
                case "H":           //сЃ╗сЃ╗сѓЅсЃФС╗ЎСИісѓЉуюљТ║ўфЯ№йќ
                    uTSh1.T.tekin_kasho = 1;
                    uTSh2.T.tekin_kasho = 1;
                    uTLh1.T.tekin_kasho = 1;
                    uTLh2.T.tekin_kasho = 1;
                    break;
                case "I":           //сЃ╗сЃ╗у╕║сЃ╗у╣ЮУдітИЏжўфсЃ╗У▓С╝╗у╣ЮдіЕућ╗у╣Ње▓жЎдт┤ЏжџФРѕЮТдєжџфсЃ╗
                case "J":           //сЃ╗сЃ╗у╣ЮтѓЊ╦єудЈУГЏуаЦсЃ╗грјжўфсЃ╗у╣ЮУдітИЏжўфсЃ╗у│╗у╣ЮУЂ┐сЃ╗у╣Ю№йДУФбсЃ╗у╣ЮУдІуюљТ┐Ѓуд╗уіцу╣ЮУЮЊсЃ╗жџфтђЊу┤Ќ№йіжЎдТЄЄСЙЂжџфсЃ╗
                    // The first short group is placed twice only when its dH_Tei is not exactly
                    // zero. The other groups get fixed values.
                    if (uTSh1.dH_Tei == 0)
                    {
                        uTSh1.T.tekin_kasho = 1;
                    }
                    else
                    {
                        uTSh1.T.tekin_kasho = 2;
                    }
                    uTSh2.T.tekin_kasho = 0;
                    uTLh1.T.tekin_kasho = 1;
                    uTLh2.T.tekin_kasho = 0;
                    break;
                // No place counts are written for unmatched shapes.
                default:
                    break;
            }
        }

        /// <summary>
        /// жйЋТІЮТЅ╗жџцсѓљУфЉсЃ╗у┤ЌУГЏтіГС╗ЎуЂЉ
        /// </summary>
        private void setCalTetsuHkmTnbHkkinTekinKasho()
        {
            // For an independent footing, every end-bar group is placed once. The switch is
            // skipped.
            if (sCal.bDokuritsufg)
            {
                uTShTnb1.T.tekin_kasho = 1;
                uTShTnb2.T.tekin_kasho = 1;
                uTLhTnb1.T.tekin_kasho = 1;
                uTLhTnb2.T.tekin_kasho = 1;
                return;
            }

            switch (sCal.KEIJO_KBN)
            {
                case "G":           //сЃ╗сЃ╗сѓЅсЃ╗жўф
                case "H":           //сЃ╗сЃ╗сѓЅсЃФС╗ЎСИісѓЉуюљТ║ўфЯ№йќ
                    uTShTnb1.T.tekin_kasho = 1;
                    uTShTnb2.T.tekin_kasho = 1;
                    uTLhTnb1.T.tekin_kasho = 1;
                    uTLhTnb2.T.tekin_kasho = 1;
                    break;
                case "I":           //сЃ╗сЃ╗у╕║сЃ╗у╣ЮУдітИЏжўфсЃ╗У▓С╝╗у╣ЮдіЕућ╗у╣Ње▓жЎдт┤ЏжџФРѕЮТдєжџфсЃ╗
                case "J":           //сЃ╗сЃ╗у╣ЮтѓЊ╦єудЈУГЏуаЦсЃ╗грјжўфсЃ╗у╣ЮУдітИЏжўфсЃ╗у│╗у╣ЮУЂ┐сЃ╗у╣Ю№йДУФбсЃ╗у╣ЮУдІуюљТ┐Ѓуд╗уіцу╣ЮУЮЊсЃ╗жџфтђЊу┤Ќ№йіжЎдТЄЄСЙЂжџфсЃ╗
                    //сЃ╗SA/тї╗уц┤сЃ╗сЃ╗сЃ╗сЂўжўф№йджџцсѓљт్ђ№йДтИЏжџфсѓЃсЃ╗сЂў
                    if (uTShTnb1.dH_Tei > 0)
                    {
                        // Only a positive dH_Tei gives two places. Zero or a negative value gives
                        // one.
                        uTShTnb1.T.tekin_kasho = 2;
                    }
                    else
                    {
                        uTShTnb1.T.tekin_kasho = 1;
                    }
                    //сЃ╗SB/тї╗у▓ёсЃ╗сЃ╗сЃ╗сЂўжўф№йджџцсѓљт్ђ№йДтИЏжџфсѓЃсЃ╗сЂў
                    if (uTShTnb2.dH_Tei > 0)
                    {
                        // The second short end group follows the same rule using its own dH_Tei.
                        uTShTnb2.T.tekin_kasho = 2;
                    }
                    else
                    {
                        uTShTnb2.T.tekin_kasho = 1;
                    }
                    //сЃ╗SA/тї╗сЃ╗сЃ╗жўфсЃ╗сЃ╗сЃ╗сЂў
                    uTLhTnb1.T.tekin_kasho = 1;
                    //сЃ╗SB/тї╗сЃ╗сЃ╗жўфсЃ╗сЃ╗сЃ╗сЂў
                    uTLhTnb2.T.tekin_kasho = 1;
                    break;
                default:
                    break;
            }
        }
        #endregion
        

        /// <summary>
        /// жйЋТІЮТЅ╗жџфуЦЅугдсЃ╗жў«сЃ╗жўфсЃ╗тич№йХуююуЂФЧЋу╣ЮРђ╗
        /// </summary>
        private void setCalTetsuHakamaTgt()
        {

            // Null bar size, length or anchorage length are passed as 0 to get the joint count of
            // the first short group.
            uTSh1.T.tgt_kasho = CalTsugiteKasho(uTSh1.T.tekin_kei ?? 0, uTSh1.T.tekin_len ?? 0, uTSh1.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            // A joint length is looked up only when at least one joint exists. Otherwise the
            // length is cleared to 0.
            if (uTSh1.T.tgt_kasho > 0)
            {
                // The lookup takes the HAKAMA_TGT kind, the material code cast to string, and the
                // bar size.
                uTSh1.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTSh1.T.zai_cd, uTSh1.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            else
            {
                // Clearing the length keeps an old value from surviving after the joint count has
                // dropped to zero.
                uTSh1.T.tgt_len = 0;
            }

            // The second short group repeats the same joint count and length steps.
            uTSh2.T.tgt_kasho = CalTsugiteKasho(uTSh2.T.tekin_kei ?? 0, uTSh2.T.tekin_len ?? 0, uTSh2.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTSh2.T.tgt_kasho > 0)
            {
                uTSh2.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTSh2.T.zai_cd, uTSh2.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            else
            {
                uTSh2.T.tgt_len = 0;
            }

            // The first long group repeats the same steps.
            uTLh1.T.tgt_kasho = CalTsugiteKasho(uTLh1.T.tekin_kei ?? 0, uTLh1.T.tekin_len ?? 0, uTLh1.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTLh1.T.tgt_kasho > 0)
            {
                uTLh1.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTLh1.T.zai_cd, uTLh1.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            else
            {
                uTLh1.T.tgt_len = 0;
            }

            // The second long group repeats the same steps.
            uTLh2.T.tgt_kasho = CalTsugiteKasho(uTLh2.T.tekin_kei ?? 0, uTLh2.T.tekin_len ?? 0, uTLh2.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTLh2.T.tgt_kasho > 0)
            {
                // This group asks for the length under the HAKAMA_TGT kind, like the other
                // three edge-bar groups.
                uTLh2.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTLh2.T.zai_cd, uTLh2.T.tekin_kei ?? 0);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            else
            {
                uTLh2.T.tgt_len = 0;
            }
        }

        /// <summary>
        /// жйЋТІЮТЅ╗жџцсѓљУфЉсЃ╗Т┐ехсЃ╗жў«сЃ╗жўфсЃ╗тич№йХуююуЂФЧЋу╣ЮРђ╗
        /// </summary>
        private void setCalTetsuHkmTnbHkkinTgt()
        {
            // All four lengths are zeroed first. This takes the place of the else branches in the
            // edge-bar method, so a group with no joints keeps 0.
            uTShTnb1.T.tgt_len = 0;
            uTShTnb2.T.tgt_len = 0;
            uTLhTnb1.T.tgt_len = 0;
            uTLhTnb2.T.tgt_len = 0;

            // Each end-bar group gets its joint count from its own size, length and anchorage,
            // with nulls passed as 0.
            uTShTnb1.T.tgt_kasho = CalTsugiteKasho(uTShTnb1.T.tekin_kei ?? 0, uTShTnb1.T.tekin_len ?? 0, uTShTnb1.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTShTnb1.T.tgt_kasho > 0)
            {
                uTShTnb1.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTShTnb1.T.zai_cd, uTShTnb1.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            // The second short end group repeats the same steps.
            uTShTnb2.T.tgt_kasho = CalTsugiteKasho(uTShTnb2.T.tekin_kei ?? 0, uTShTnb2.T.tekin_len ?? 0, uTShTnb2.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTShTnb2.T.tgt_kasho > 0)
            {
                uTShTnb2.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTShTnb2.T.zai_cd, uTShTnb2.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            // The first long end group repeats the same steps.
            uTLhTnb1.T.tgt_kasho = CalTsugiteKasho(uTLhTnb1.T.tekin_kei ?? 0, uTLhTnb1.T.tekin_len ?? 0, uTLhTnb1.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTLhTnb1.T.tgt_kasho > 0)
            {
                uTLhTnb1.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTLhTnb1.T.zai_cd, uTLhTnb1.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
            // The second long end group repeats the same steps.
            uTLhTnb2.T.tgt_kasho = CalTsugiteKasho(uTLhTnb2.T.tekin_kei ?? 0, uTLhTnb2.T.tekin_len ?? 0, uTLhTnb2.T.tei_len ?? 0); //жџфтИЎжџфуЦЅугду╣ЮсЃ╗тѕФ№йдуюї
            if (uTLhTnb2.T.tgt_kasho > 0)
            {
                uTLhTnb2.T.tgt_len = getKisoTeichakuTsugiteNagasa(eTEI_TGT.HAKAMA_TGT, (string)uTLhTnb2.T.zai_cd, uTLhTnb2.T.tekin_kei);//сЃ╗сЃ╗У╝ћтЪџт┤ЏжўфсЃ╗жЊ╗у╣ЮРђ╗сЃ╗сѓЅсЃ╗у╣ЮРЅАуююуЂФЧЋу╣ЮРђ╗сЃ╗»
            }
        }

        /// <summary>
        /// жйЋТІЮТЅ╗жўфсЃ╗тіёсЂЎуЁЏжў«сѓЅсЃдсЃ╗жўфсЃ╗тич№йХуююуЂФЧЋу╣ЮРђ╗
        /// </summary>
        private void setCalTetsuKisobariUeShukinData()
        {
            //жўфсЃ╗жўфсЃ╗сѓЅсЃ╗жў«сЃ╗у╣ЮУдАТѕьтђЦсЃ╗тІБт╝╝сЃ╗С╗ЎС╣Ютёёсѓів╝ўУёЋРѕџуЂФ№йцжюЄуџфРУЋ┐сЃ╗сЃ╗
            switch (sCal.KEIJO_KBN)
            {
                // Only shapes G and H carry top main bars. Every other shape returns at default
                // before any field is written.
                case "G":           //сЃ╗сЃ╗сѓЅсЃ╗жўф
                case "H":           //сЃ╗сЃ╗сѓЅсЃФС╗ЎСИісѓЉуюљТ║ўфЯ№йќ
                    //жўфсЃ╗жўфсЃ╗жўфсЃ╗т╝йсЃ╗тіёсЂЎуЁЏжў«сѓЅсЃдсЃ╗жў§СИісЂЌуЁЉсЃ╗
                    uTKu1.zai_cd = R.HARI_UWA_SHUKIN_ZAI_CD_1;
                    // A null bar size or count from R becomes 0.
                    uTKu1.tekin_kei = R.HARI_UWA_SHUKIN_KEI_1 == null ? 0 : (int)R.HARI_UWA_SHUKIN_KEI_1;
                    uTKu1.tekin_hon = R.HARI_UWA_SHUKIN_HON_1 == null ? 0 : (int)R.HARI_UWA_SHUKIN_HON_1;
                    // The bar length is the K dimension, taken as 0 if null, minus the left and
                    // right sCal values, passed through MRnd20.
                    uTKu1.tekin_len = CommonUtility.MRnd20((K.SHIN_SUNPO_METER ?? 0) - sCal.dT_L_TnbD - sCal.dT_R_TnbD); 
                    uTKu1.tekin_nm = getTekinName((int)eZAI_KEIJO.TETSU_KOU);//У▓тИЂУГЏтѓ┤ТЎњС╗ЮжўфС┐Ют╝њт╝ЌС╗ЦТєгСИітИЋсЃ╗
                    // The second top bar group takes its material, size and count from the second
                    // set of R fields.
                    uTKu2.zai_cd = R.HARI_UWA_SHUKIN_ZAI_CD_2;
                    uTKu2.tekin_kei = R.HARI_UWA_SHUKIN_KEI_2 == null ? 0 : (int)R.HARI_UWA_SHUKIN_KEI_2;
                    uTKu2.tekin_hon = R.HARI_UWA_SHUKIN_HON_2 == null ? 0 : (int)R.HARI_UWA_SHUKIN_HON_2;
                    // Both top groups share the same length expression.
                    uTKu2.tekin_len = CommonUtility.MRnd20((K.SHIN_SUNPO_METER ?? 0) - sCal.dT_L_TnbD - sCal.dT_R_TnbD);
                    uTKu2.tekin_nm = getTekinName((int)eZAI_KEIJO.TETSU_KOU);//У▓тИЂУГЏтѓ┤ТЎњС╗ЮжўфС┐Ют╝њт╝ЌС╗ЦТєгСИітИЋсЃ╗
                    break;
                default:
                    // This return also skips the anchorage, joint and info steps below.
                    return;
            }
            // Runs before the joint counts, which read tei_len from the two groups.
            setCalTetsuKisobariUsTeiLen(); //жўфсЃ╗сЃ╗жљЙ№йЇТЎФуєётИѓуЂФЧЙу╣ЮРђ╗сЃ╗жљЙ№йджЄЮтш│сЃ╗
            // The joint count for each top group uses its size, length and anchorage, with nulls
            // passed as 0.
            uTKu1.tgt_kasho = CalTsugiteKasho(uTKu1.tekin_kei ?? 0, uTKu1.tekin_len ?? 0, uTKu1.tei_len ?? 0); //Тѕ╗РіЃТЅ╗жўфсЃ╗уЂФЧЙу╣ЮТєДТўХТЏє№йЃ
            uTKu2.tgt_kasho = CalTsugiteKasho(uTKu2.tekin_kei ?? 0, uTKu2.tekin_len ?? 0, uTKu2.tei_len ?? 0); //Тѕ╗РіЃТЅ╗жўфсЃ╗уЂФЧЙу╣ЮТєДТўХТЏє№йЃ
            // Runs only after both tgt_kasho values are set just above.
            setCalTetsuKisobariUsTgtLen(); //жўфРиѕугЮС╣ЮРЌєт┤ЏУЃїТЪЉу╣ЮСЙљРѕџтИЋУі╗уб»жЎиТєџ┬ђжЏІТЎ│жљІсЃ╗жљЙ№йджЄЮтш│сЃ╗
            // Each top group is placed once.
            uTKu1.tekin_kasho = 1; //тї╗сЃ╗сЃ╗у╣ЮуЋ┐сЃ╗сЃ╗
            uTKu2.tekin_kasho = 1; //Т╣ќЯЕЇсЃ╗
            // setCalTekinInfo is called last for each group, after the material, size, count,
            // length, joint and place fields are all filled.
            setCalTekinInfo(uTKu1); //жўфжљІТХЎТЏєтГѓу╣ЮРђ╗сЃ╗уЂФ№йЦжюЄтЅњуХЏСИітИѓжЎиТЄЄжџФ
            setCalTekinInfo(uTKu2); //жўфжљІТХЎТЏєтГѓу╣ЮРђ╗сЃ╗уЂФ№йЦжюЄтЅњуХЏСИітИѓжЎиТЄЄжџФ
        }
    }
}
