namespace K_RC_COMMON_LIB.DataObject.DObject
{
    public class DObjDokojiFusezuXMLData
    {
    }
}
