/*
 * Replaces calculation input with rows from a CSV file when a debug folder is configured. The
 * folder comes from CAL_DEBUG_PATH, and the file is named after the element type, so for a type
 * UdtA it reads UdtA.csv. With no path set or no such file, prm comes back as given.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace K_RC_SERVER.CalcTest
{
    public class CalcTestUtility
    {
        /// <summary>
        /// 計算検証用の csv データを読み込む
        /// </summary>
        /// <typeparam name="Type"></typeparam>
        /// <param name="prm"></param>
        /// <returns></returns>
        public static IEnumerable<Type> ReadCsvTestData<Type>(IEnumerable<Type> prm) where Type : KUserDataTypeBase
        {
            System.Type t = typeof(Type);
            string path = Properties.Settings.Default.CAL_DEBUG_PATH;

            if (0 < path.Length)
            {
                if (path.Substring(path.Length - 1, 1) != "\\")
                {
                    path = path + "\\";
                }
            }
            else
            {
                return prm;
            }
            string filename = t.Name + ".csv";
            // 存在確認
            if (File.Exists(path + filename))
            {
                //Connection string (Jet OLEDB text driver while connect csv)
                string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + path + ";Extended Properties=\"text;HDR=Yes;FMT=Delimited\"";
                // The Jet text provider treats the folder as the database and each file as a
                // table, reading the first line as column names.
                OleDbConnection con = new OleDbConnection(connectionString);

                //select query with filename
                string sQuery = "SELECT * FROM [" + filename + "]";

                OleDbDataAdapter da = new OleDbDataAdapter(sQuery, con);

                // 空データが挿入された状態のテーブルを生成する
                // これは戻り値の型がフィードバックデータの C# 型と一致しないと CAST 例外がスローされるため
                DataTable dt = DataObjectUtility.List2DataTable(prm);
                // Clearing keeps the columns and types taken from prm but drops its rows, so the
                // result holds only the CSV rows.
                dt.Clear();
                da.Fill(dt);

                return DataObjectUtility.DataTable2List<Type>(dt);
            }
            return prm;
        }
    }
}
