using System.Collections.Generic;
using K_RC_COMMON_LIB.DataObject.UserDataType;
using K_RC_SERVER.Utility;
using Xunit;

namespace K_RC_SERVER.Tests
{
    /// <summary>The shared rules of src/Utility that have branches of their own.</summary>
    public class UtilityTests
    {
        [Fact]
        public void CalTeichakuTsugiteNagasaShiki_reads_millimetres_diameter_multiples_and_the_anchorage_table()
        {
            var table = new List<UdtTeiChakuHyo>
            {
                new UdtTeiChakuHyo { CON_KYODO_CD = "21", ZAI_CD = "SD295", L1_TYPE = 2, L1_KBAI = 30 },
                new UdtTeiChakuHyo { CON_KYODO_CD = "21 ", ZAI_CD = "SD345", L1_TYPE = 2, L1_KBAI = 40, L2_TYPE = 3, L2_LEN = 0.955m },
            };

            // A plain number is millimetres.
            Assert.Equal(1.5m, CalcUtility.CalTeichakuTsugiteNagasaShiki("1500", "21", "SD345", 19, table));
            // nDm: diameter 19 x 2 x 30.
            Assert.Equal(1.14m, CalcUtility.CalTeichakuTsugiteNagasaShiki("2D30", "21", "SD345", 19, table));
            // 2L1: twice L1 of the row of the strength and the material, 40 diameters of 19.
            Assert.Equal(1.52m, CalcUtility.CalTeichakuTsugiteNagasaShiki("2L1", "21", "SD345", 19, table));
            // L2 given as a length, rounded half up to the centimetre.
            Assert.Equal(0.96m, CalcUtility.CalTeichakuTsugiteNagasaShiki("L2", "21", "SD345", 19, table));
        }
    }
}
