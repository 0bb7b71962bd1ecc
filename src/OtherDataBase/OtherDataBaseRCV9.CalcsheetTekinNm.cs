/*
 * Carries calculation-sheet rebar names over from the old data set into lists exposed as
 * properties. One method starts from a copy of the update list and writes the changed name onto
 * entries that match an old row. The other builds its list wholly from old rows. Both read
 * dsOldData and do nothing with rows when their table is absent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_RC_COMMON_LIB.DataObject;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_COMMON_LIB.Constant;

namespace K_RC_SERVER.OtherDataBase {
    public partial class OtherDataBaseRCV9 {
		public List<UdtKeisanShoTekinNm> KeisanShoTekinNm { get; private set; }
		/// <summary>
		/// 計算書鉄筋名称を変換する（dat_calcSheet_tekin_nm）
		/// </summary>
		private void CONVERT_DAT_CALCSHEET_TEKIN_NM() {
			this.KeisanShoTekinNm = this.updateKeisanShoTekinNm.ToList();
            string tableName = "計算書鉄筋名称";
			if (this.dsOldData.Tables.Contains(tableName)) {
				foreach (DataRow row in this.dsOldData.Tables[tableName].Rows) {
					int? buiCd = this.convertInt(row["部位コード"].ToString());
					int? tekinCd = this.convertInt(row["番号"].ToString());
					// Null trimmed values become empty strings, so all four keys compare as
					// non-null values.
					string hyojunNm = this.convertStringAndTrim(row["標準名称"].ToString()) ?? string.Empty;
					string kyuNm = this.convertStringAndTrim(row["旧名称"].ToString()) ?? string.Empty;

					// Each old row updates at most the first entry matching all four keys; rows
					// with no match are skipped.
					UdtKeisanShoTekinNm convertTarget = this.KeisanShoTekinNm.Where(x =>
						x.BUI_CD == buiCd && x.TEKIN_CD == tekinCd && x.HYOJUN_NM == hyojunNm && x.KYU_NM == kyuNm)
						.FirstOrDefault();

					if (convertTarget != null)
						convertTarget.HENKO_NM = this.convertStringAndTrim(row["変更名称"].ToString()) ?? string.Empty;
				}
			}
		}

		public List<UdtKeisanShoZatsuTekinNm> KeisanShoZatsuTekinNm { get; private set; }
		/// <summary>
		/// 計算書雑鉄筋名称
		/// </summary>
		private void CONVERT_DAT_CALCSHEET_ZATSU_TEKIN_NM()
		{
			// Starting with a new list means that without the table the property is empty rather
			// than null.
			this.KeisanShoZatsuTekinNm = new List<UdtKeisanShoZatsuTekinNm>();

			string tableName = "計算書鉄筋名称２";
			if (this.dsOldData.Tables.Contains(tableName))
			{
				foreach (DataRow row in this.dsOldData.Tables[tableName].Rows)
				{
					UdtKeisanShoZatsuTekinNm convertTarget = new UdtKeisanShoZatsuTekinNm();

					convertTarget.TEKIN_CD = this.convertInt(row["コード"].ToString());
					convertTarget.HANKAKU_NM = this.convertStringAndTrim(row["半角名称"].ToString()) ?? string.Empty;
					convertTarget.NM = this.convertStringAndTrim(row["名称"].ToString()) ?? string.Empty;

					this.KeisanShoZatsuTekinNm.Add(convertTarget);
				}
			}
		}

		public List<UdtPrintConf> PrintConf { get; private set; }
	}
}
