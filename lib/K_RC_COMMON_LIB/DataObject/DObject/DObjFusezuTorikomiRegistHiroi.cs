/*
 * Carries one import's write set: for each member kind, the new takeoff lines and rows to insert,
 * and the stored ones they replace. The new sets are lists that the import fills; the replaced
 * sets are read in as sequences. SetDelUpdateCd walks each replaced set except the two slab
 * material sets, stamps every row with the delete code and stores the set back as a list. It
 * therefore has to run after the replaced sets are loaded and before the write set is sent.
 */
using System.Collections.Generic;
using System.Linq;
using K_RC_COMMON_LIB.DataObject.UserDataType;

namespace K_RC_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// What the drawing import writes: per member, the takeoff lines (Tori) and rows (Hiroi) made
    /// from the drawing, and the earlier imported lines and rows (Del*) that they replace.
    /// </summary>
    public class DObjFusezuTorikomiRegistHiroi
    {
        /// <summary>
        /// The new sets are List&lt;T&gt; so rows can be added while the drawing is read; nothing
        /// here creates them, so each stays null until the import assigns it.
        /// </summary>
        public List<UdtKisoToriInfo> KisoTori { get; set; }
        public List<UdtKisoHiroi> KisoHiroi { get; set; }
        public List<UdtHashiraToriInfo> HashiraTori { get; set; }
        public List<UdtHashiraHiroi> HashiraHiroi { get; set; }
        public List<UdtHariToriInfo> HariTori { get; set; }
        public List<UdtHariHiroi> HariHiroi { get; set; }
        public List<UdtHariSleeve> HariSleeve { get; set; }
        public List<UdtYukaToriInfo> YukaTori { get; set; }
        public List<UdtYukaHiroi> YukaHiroi { get; set; }
        public List<UdtYukaShiryoHiroi> YukaShiryoHiroi { get; set; }
        public List<UdtSobanShiryoHiroi> SobanShiryoHiroi { get; set; }
        public List<UdtKabeToriInfo> KabeTori { get; set; }
        public List<UdtKabeHiroi> KabeHiroi { get; set; }
        public List<UdtKabeTategu> KabeTategu { get; set; }
        public List<UdtKaidanToriInfo> KaidanTori { get; set; }
        public List<UdtKaidanHiroi> KaidanHiroi { get; set; }
        public List<UdtParapetToriInfo> ParapetTori { get; set; }
        public List<UdtParapetHiroi> ParapetHiroi { get; set; }
        public List<UdtZatsuToriInfo> ZatsuTori { get; set; }
        public List<UdtZatsuHiroi> ZatsuHiroi { get; set; }

        /// <summary>
        /// Each replaced set keeps its declared type, but after SetDelUpdateCd any non-null one is
        /// a List&lt;T&gt; that holds the marked rows.
        /// </summary>
        public IEnumerable<UdtKisoToriInfo> DelKisoTori { get; set; }
        public IEnumerable<UdtKisoHiroi> DelKisoHiroi { get; set; }
        public IEnumerable<UdtHashiraToriInfo> DelHashiraTori { get; set; }
        public IEnumerable<UdtHashiraHiroi> DelHashiraHiroi { get; set; }
        public IEnumerable<UdtHariToriInfo> DelHariTori { get; set; }
        public IEnumerable<UdtHariHiroi> DelHariHiroi { get; set; }
        public IEnumerable<UdtHariSleeve> DelHariSleeve { get; set; }
        public IEnumerable<UdtYukaToriInfo> DelYukaTori { get; set; }
        public IEnumerable<UdtYukaHiroi> DelYukaHiroi { get; set; }

        /// <summary>The stored slab material rows; they are written back with the new ones (not deleted).</summary>
        public IEnumerable<UdtYukaShiryoHiroi> DelYukaShiryoHiroi { get; set; }

        /// <summary>The stored foundation slab material rows; they are written back with the new ones (not deleted).</summary>
        public IEnumerable<UdtSobanShiryoHiroi> DelSobanShiryoHiroi { get; set; }

        public IEnumerable<UdtKabeToriInfo> DelKabeTori { get; set; }
        public IEnumerable<UdtKabeHiroi> DelKabeHiroi { get; set; }
        public IEnumerable<UdtKabeTategu> DelKabeTategu { get; set; }
        public IEnumerable<UdtKaidanToriInfo> DelKaidanTori { get; set; }
        public IEnumerable<UdtKaidanHiroi> DelKaidanHiroi { get; set; }
        public IEnumerable<UdtParapetToriInfo> DelParapetTori { get; set; }
        public IEnumerable<UdtParapetHiroi> DelParapetHiroi { get; set; }
        public IEnumerable<UdtZatsuToriInfo> DelZatsuTori { get; set; }
        public IEnumerable<UdtZatsuHiroi> DelZatsuHiroi { get; set; }

        /// <summary>
        /// Marks the earlier imported lines and rows to be deleted (UPDATE_CD "D"), so that the
        /// write procedures remove them when the new ones are written.
        /// </summary>
        public void SetDelUpdateCd()
        {
            // Assigning the result back matters: it replaces a possibly lazy sequence with the
            // marked list, so later reads see the same marked rows instead of enumerating the
            // source again.
            DelKisoTori = mark(DelKisoTori, x => x.UPDATE_CD = DELETE_CD);
            DelKisoHiroi = mark(DelKisoHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelHashiraTori = mark(DelHashiraTori, x => x.UPDATE_CD = DELETE_CD);
            DelHashiraHiroi = mark(DelHashiraHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelHariTori = mark(DelHariTori, x => x.UPDATE_CD = DELETE_CD);
            DelHariHiroi = mark(DelHariHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelHariSleeve = mark(DelHariSleeve, x => x.UPDATE_CD = DELETE_CD);
            DelYukaTori = mark(DelYukaTori, x => x.UPDATE_CD = DELETE_CD);
            DelYukaHiroi = mark(DelYukaHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelKabeTori = mark(DelKabeTori, x => x.UPDATE_CD = DELETE_CD);
            DelKabeHiroi = mark(DelKabeHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelKabeTategu = mark(DelKabeTategu, x => x.UPDATE_CD = DELETE_CD);
            DelKaidanTori = mark(DelKaidanTori, x => x.UPDATE_CD = DELETE_CD);
            DelKaidanHiroi = mark(DelKaidanHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelParapetTori = mark(DelParapetTori, x => x.UPDATE_CD = DELETE_CD);
            DelParapetHiroi = mark(DelParapetHiroi, x => x.UPDATE_CD = DELETE_CD);
            DelZatsuTori = mark(DelZatsuTori, x => x.UPDATE_CD = DELETE_CD);
            DelZatsuHiroi = mark(DelZatsuHiroi, x => x.UPDATE_CD = DELETE_CD);
        }

        private const string DELETE_CD = "D";

        private static List<T> mark<T>(IEnumerable<T> rows, System.Action<T> setDelete)
        {
            // A null set stays null and nothing is marked; an empty set comes back as an empty
            // list.
            if (rows == null)
            {
                return null;
            }
            // ToList enumerates the source once. If the source is a deferred query that builds its
            // rows on each pass, marking without this copy would set UPDATE_CD on rows that the
            // next pass never returns.
            List<T> list = rows.ToList();
            // Runs setDelete on each element in order; for example, three rows give a list of
            // three, each with UPDATE_CD "D".
            list.ForEach(setDelete);
            return list;
        }
    }
}
