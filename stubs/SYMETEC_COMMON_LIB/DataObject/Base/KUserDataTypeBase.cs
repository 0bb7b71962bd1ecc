// Stand-in for the maker's base class of the user data types (SYMETEC_COMMON_LIB), which can't be had.
namespace SYMETEC_COMMON_LIB.DataObject.Base
{
    public class KUserDataTypeBase
    {
    }
}
