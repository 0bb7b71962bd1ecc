using System;
using System.Collections.Generic;

namespace K_RC_COMMON_LIB.Utility
{
    /// <summary>
    /// The product's common helpers of the calculation: rounding of quantities and lengths,
    /// conversions of entered text, and the rebar diameter series.
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>Rounding of M_Round: 0 = half up (四捨五入), 1 = up (切上げ), 2 = down (切捨て).</summary>
        private const int ROUND_HALF_UP = 0;
        private const int ROUND_UP = 1;
        private const int ROUND_DOWN = 2;

        /// <summary>The places to which M_Round2 first settles a value before rounding it.</summary>
        private const int SETTLE_DIGITS = 10;

        /// <summary>The JIS deformed bar diameters (D10 ... D51).</summary>
        private static readonly int[] TEKIN_KEI_JIS = { 10, 13, 16, 19, 22, 25, 29, 32, 35, 38, 41, 51 };

        /// <summary>The international (metric) bar diameters, used when the property's KOKUSAI_TEKIN_FLG is set.</summary>
        private static readonly int[] TEKIN_KEI_KOKUSAI = { 10, 12, 14, 16, 18, 20, 22, 25, 28, 32, 36, 40 };

        /// <summary>
        /// Rounds a value to <paramref name="decimalPoint"/> decimal places: mode 0 rounds half up
        /// (四捨五入), 1 rounds up (切上げ), 2 rounds down (切捨て). Up and down are taken on the
        /// size of the value, so -2.1 rounds up to -3 and down to -2.
        /// </summary>
        public static decimal M_Round(this decimal value, int decimalPoint = 0, int mode = ROUND_HALF_UP)
        {
            if (decimalPoint < 0)
            {
                // Negative places round to tens, hundreds ...
                decimal scale = Pow10(-decimalPoint);
                return M_Round(value / scale, 0, mode) * scale;
            }
            switch (mode)
            {
                case ROUND_UP:
                    {
                        decimal scale = Pow10(decimalPoint);
                        decimal scaled = value * scale;
                        decimal t = decimal.Truncate(scaled);
                        if (t != scaled)
                        {
                            t += Math.Sign(scaled);
                        }
                        return t / scale;
                    }
                case ROUND_DOWN:
                    {
                        decimal scale = Pow10(decimalPoint);
                        return decimal.Truncate(value * scale) / scale;
                    }
                default:
                    return Math.Round(value, decimalPoint, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// M_Round on a value first settled to 10 decimal places, so that a quotient such as
        /// 0.6 / 0.2 * 3 that carries a remainder in its last places is not rounded up or down
        /// by that remainder alone.
        /// </summary>
        public static decimal M_Round2(this decimal value, int digits = 0, int mode = ROUND_HALF_UP)
        {
            decimal settled = Math.Round(value, SETTLE_DIGITS, MidpointRounding.AwayFromZero);
            return M_Round(settled, digits, mode);
        }

        /// <summary>Rounds half up (四捨五入) to <paramref name="digits"/> decimal places.</summary>
        public static decimal MRound(decimal value, int digits)
        {
            return M_Round(value, digits, ROUND_HALF_UP);
        }

        /// <summary>Rounds half up to 2 decimal places (lengths in metres to the centimetre).</summary>
        public static decimal MRnd20(this decimal value)
        {
            return M_Round(value, 2, ROUND_HALF_UP);
        }

        /// <summary>MRnd20 of a value that may be missing: a missing value counts as 0.</summary>
        public static decimal MRnd20(this decimal? value)
        {
            return MRnd20(value ?? 0m);
        }

        /// <summary>Rounds half up to 3 decimal places.</summary>
        public static decimal MRnd30(this decimal value)
        {
            return M_Round(value, 3, ROUND_HALF_UP);
        }

        /// <summary>MRnd30 of a value that may be missing: a missing value counts as 0.</summary>
        public static decimal MRnd30(this decimal? value)
        {
            return MRnd30(value ?? 0m);
        }

        /// <summary>The text, or "" when it is null or only blanks.</summary>
        public static string IsNullSpace(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return "";
            }
            return value;
        }

        /// <summary>True when the value equals one of <paramref name="values"/>.</summary>
        public static bool In<T>(this T value, params T[] values)
        {
            return Array.IndexOf(values, value) >= 0;
        }

        /// <summary>The text as an integer, or <paramref name="defaultValue"/> when it is not one.</summary>
        public static int ConvStrToInt(string value, int defaultValue)
        {
            int result;
            if (value != null && int.TryParse(value.Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// The rebar diameters that can be chosen, smallest first: the international series when
        /// <paramref name="kokusaiTekinFlg"/> is true, the JIS series otherwise.
        /// </summary>
        public static IEnumerable<int> GetTekinKeiList(bool? kokusaiTekinFlg)
        {
            return kokusaiTekinFlg == true ? TEKIN_KEI_KOKUSAI : TEKIN_KEI_JIS;
        }

        /// <summary>
        /// The diameter <paramref name="hoseiSiji"/> sizes smaller than <paramref name="motokei"/>
        /// in its series (サイズ落ち), e.g. 25 one size down gives 22. It stops at the smallest
        /// size; a null diameter gives 0, and a diameter outside the series is returned as it is.
        /// </summary>
        public static int TekinKeiSizeOchiHosei(this int? motokei, int hoseiSiji, bool kokusaiTekinFlg)
        {
            if (!motokei.HasValue)
            {
                return 0;
            }
            var list = new List<int>(GetTekinKeiList(kokusaiTekinFlg));
            int idx = list.IndexOf(motokei.Value);
            if (idx < 0)
            {
                return motokei.Value;
            }
            idx -= hoseiSiji;
            if (idx < 0)
            {
                idx = 0;
            }
            if (idx >= list.Count)
            {
                idx = list.Count - 1;
            }
            return list[idx];
        }

        /// <summary>Writes a data object as XML (XmlSerializer) to the file <paramref name="fileName"/> of <paramref name="folderPath"/>; true when written.</summary>
        public static bool WriteXML<T>(string folderPath, string fileName, T data)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            using (var writer = new System.IO.StreamWriter(System.IO.Path.Combine(folderPath, fileName)))
            {
                serializer.Serialize(writer, data);
            }
            return true;
        }

        /// <summary>
        /// Reads the list of data objects that a file <paramref name="fileName"/> of
        /// <paramref name="folderPath"/> holds as XML (XmlSerializer of a List, as WriteXML writes
        /// one); null when the file is not there.
        /// </summary>
        public static List<T> LoadXML<T>(string folderPath, string fileName)
        {
            string path = System.IO.Path.Combine(folderPath ?? string.Empty, fileName ?? string.Empty);
            if (!System.IO.File.Exists(path))
            {
                return null;
            }
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<T>));
            using (var reader = new System.IO.StreamReader(path, new System.Text.UTF8Encoding(false)))
            {
                return (List<T>)serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// The text of the value <paramref name="valueName"/> under the key <paramref name="keyPath"/>
        /// of HKEY_LOCAL_MACHINE, or "" when the key or the value is not there.
        /// </summary>
        public static string GetRegistryValue(string keyPath, string valueName)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath))
            {
                object value = key?.GetValue(valueName);
                return value == null ? string.Empty : Convert.ToString(value);
            }
        }

        /// <summary>
        /// The tables of an old (V9) property that its conversion into a new property reads
        /// (the numbered hand takeoff tables 手拾い1, 2 ... are found from 手拾い一覧).
        /// </summary>
        public static List<string> GetRCV9BukenConvertTargetTable()
        {
            return new List<string>
            {
                "オプション", "コンクリート名称", "スリーブリスト", "バージョン", "パラペットリスト", "パラペット拾い", "ボイドリスト", "ボイド基準",
                "ロス率", "ワイヤー名称", "単重", "印刷情報", "国名称", "国際ロス率", "国際単重", "国際物件概要５",
                "国際部位径別継手設定", "国際１８０", "土工事オプション", "土工事科目", "地下壁リスト", "地業基準", "地業部位スラブ", "型枠名称",
                "基礎リスト", "基礎基準", "基礎拾い", "壁フカシ基準", "壁リスト", "壁基準", "壁式拾い", "壁拾い", "外構名称", "床フカシ基準",
                "床基準", "床１本拾い", "建具開口リスト", "手拾い", "手拾い一覧", "杭リスト", "杭拾い", "柱フカシ基準", "柱リスト", "柱基準",
                "柱拾い", "梁フカシ基準", "梁フカシ基準２", "梁リスト", "梁基準", "梁基準２", "梁拾い", "溶接名称", "物件フック１８０",
                "物件ロス率", "物件単重", "物件概要１", "物件概要２", "物件概要３コンクリート", "物件概要３ワイヤー", "物件概要３型枠", "物件概要３外構",
                "物件概要３溶接", "物件概要３躯体区分", "物件概要３鉄筋", "物件概要４", "物件概要５", "物件概要６", "計算基準名称",
                "計算情報", "計算書鉄筋名称", "計算書鉄筋名称２", "躯体区分名称", "部位名称", "部位径別継手設定", "鉄筋名称", "階基準", "階段リスト",
                "階段基準", "階段拾い", "雑基準", "雑資料リスト", "雑資料拾い", "１８０"
            };
        }

        /// <summary>
        /// The tables of an old (V9) property whose rows are read in the order of their key
        /// ([キー]): the member lists and takeoff tables, whose row order is their display order.
        /// </summary>
        public static string[] GetRCV9BukenConvertOrderByTable()
        {
            return new[]
            {
                "スリーブリスト", "パラペットリスト", "パラペット拾い", "ボイドリスト", "地下壁リスト", "基礎リスト", "基礎拾い", "壁リスト", "壁式拾い",
                "壁拾い", "床１本拾い", "建具開口リスト", "手拾い", "手拾い一覧", "杭リスト", "杭拾い", "柱リスト", "柱拾い", "梁リスト", "梁拾い",
                "階段リスト", "階段拾い", "雑資料リスト", "雑資料拾い"
            };
        }

        /// <summary>The rounding of M_Round by name: 0 = half up, 1 = up (ceiling), 2 = down.</summary>
        public enum eCALC_METHOD
        {
            M_ROUND = ROUND_HALF_UP,
            M_CEIL = ROUND_UP,
            M_FLOOR = ROUND_DOWN,
        }

        /// <summary>M_Round with the rounding given by name.</summary>
        public static decimal M_Round(this decimal value, int digits, eCALC_METHOD method)
        {
            return M_Round(value, digits, (int)method);
        }

        /// <summary>The value as a Decimal (VB's CDec), for a value that a rounding has made whole.</summary>
        public static decimal M_CDec(this decimal value)
        {
            return Convert.ToDecimal(value);
        }

        /// <summary>A code as entered: "" when it is null or only blanks, else the code trimmed.</summary>
        public static string IsKbn(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? "" : value.Trim();
        }

        /// <summary>A code as entered, where a missing code (null or blanks) counts as "0".</summary>
        public static string IsKbn0(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? "0" : value.Trim();
        }

        /// <summary>The value, or <paramref name="alternative"/> when the value is null or 0.</summary>
        public static decimal? IsNullZero(decimal? value, decimal? alternative)
        {
            return (value ?? 0m) == 0m ? alternative : value;
        }

        /// <summary>
        /// The part of a text as VB's Mid gives it: <paramref name="length"/> characters from the
        /// 1-based position <paramref name="start"/>, fewer at the end of the text, "" past it.
        /// </summary>
        public static string Mid(string value, int start, int length)
        {
            if (string.IsNullOrEmpty(value) || start > value.Length || length <= 0)
            {
                return "";
            }
            int from = Math.Max(start, 1) - 1;
            return value.Substring(from, Math.Min(length, value.Length - from));
        }

        /// <summary>The text as a decimal number, or <paramref name="defaultValue"/> when it is not one.</summary>
        public static decimal ConvStrToDecimal(string value, decimal defaultValue)
        {
            decimal result;
            if (value != null && decimal.TryParse(value.Trim(), out result))
            {
                return result;
            }
            return defaultValue;
        }

        /// <summary>
        /// The value of an entered formula of numbers, + - * / and brackets, e.g. "1/4" gives 0.25
        /// and "2*(1+1/2)" gives 3 (full-width characters are read as their half-width forms).
        /// A blank formula, or one that does not read or divides by 0, gives
        /// <paramref name="errorValue"/>.
        /// </summary>
        public static decimal CalShikiToVal(string shiki, double errorValue = 0)
        {
            if (string.IsNullOrWhiteSpace(shiki))
            {
                return (decimal)errorValue;
            }
            string text = shiki.Normalize(System.Text.NormalizationForm.FormKC)
                .Replace(" ", "").Replace("×", "*").Replace("÷", "/").Replace("−", "-");
            int pos = 0;
            try
            {
                decimal result = ShikiSum(text, ref pos);
                return pos == text.Length ? result : (decimal)errorValue;
            }
            catch (Exception ex) when (ex is FormatException || ex is DivideByZeroException || ex is OverflowException)
            {
                return (decimal)errorValue;
            }
        }

        private static decimal ShikiSum(string text, ref int pos)
        {
            decimal value = ShikiProduct(text, ref pos);
            while (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
            {
                char op = text[pos++];
                decimal right = ShikiProduct(text, ref pos);
                value = op == '+' ? value + right : value - right;
            }
            return value;
        }

        private static decimal ShikiProduct(string text, ref int pos)
        {
            decimal value = ShikiFactor(text, ref pos);
            while (pos < text.Length && (text[pos] == '*' || text[pos] == '/'))
            {
                char op = text[pos++];
                decimal right = ShikiFactor(text, ref pos);
                value = op == '*' ? value * right : value / right;
            }
            return value;
        }

        private static decimal ShikiFactor(string text, ref int pos)
        {
            if (pos < text.Length && (text[pos] == '-' || text[pos] == '+'))
            {
                char sign = text[pos++];
                decimal v = ShikiFactor(text, ref pos);
                return sign == '-' ? -v : v;
            }
            if (pos < text.Length && text[pos] == '(')
            {
                pos++;
                decimal v = ShikiSum(text, ref pos);
                if (pos >= text.Length || text[pos] != ')')
                {
                    throw new FormatException();
                }
                pos++;
                return v;
            }
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
            {
                pos++;
            }
            return decimal.Parse(text.Substring(start, pos - start), System.Globalization.CultureInfo.InvariantCulture);
        }

        private static decimal Pow10(int digits)
        {
            decimal scale = 1m;
            for (int i = 0; i < digits; i++)
            {
                scale *= 10m;
            }
            return scale;
        }

        /// <summary>The letters of the structural parts, in the order of their codes (F is 1).</summary>
        private static readonly string[] BuiMojiByCode = { "F", "FS", "FG", "FB", "BW", "C", "G", "B", "S", "W", "K", "Z", "D", "P", "ZZ" };

        /// <summary>The code (BUI_CD) of a part's letters (BUI_MOJI), e.g. "FG" gives 3; null when unknown.</summary>
        public static int? GetBuiCD(string buiMoji)
        {
            int index = Array.IndexOf(BuiMojiByCode, (buiMoji ?? string.Empty).Trim());
            return index < 0 ? (int?)null : index + 1;
        }
    }
}
