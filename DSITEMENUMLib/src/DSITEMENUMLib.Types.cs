/*
 * Declares the interfaces and enums that the other interfaces of this namespace name only as the
 * types of their members. Nothing here calls a member of any of them, so each is declared in its
 * plainest form, with no members: the type library that would give their members, Guids and
 * values is not part of this project.
 */
namespace DSITEMENUMLib
{
    /// <summary>
    /// Parameter enumerator handed out by IItemDescriptorArray.ParamEnumerator.
    /// </summary>
    public interface IEnumDisp
    {
    }

    /// <summary>
    /// Value enumerator handed out by IItemProp.EnumValues.
    /// </summary>
    public interface IEnumPropValues
    {
    }

    /// <summary>
    /// Error report object that IGatewaySettings.ErrorReportObject holds.
    /// </summary>
    public interface IErrorReportObj
    {
    }

    /// <summary>
    /// Gateway handler handed out by IItemObj.OpenGateway.
    /// </summary>
    public interface IGatewayHandler
    {
    }

    /// <summary>
    /// Property id list that IGatewaySettings.QueriedProperties holds.
    /// </summary>
    public interface IPropertyIDs
    {
    }

    /// <summary>
    /// Type of an item property (IItemProp.Type).
    /// </summary>
    public enum ITEMOBJPROPTYPE
    {
    }

    /// <summary>
    /// Scope of an item property (IItemProp.Scope).
    /// </summary>
    public enum ITEMOBJPROPSCOPE
    {
    }

    /// <summary>
    /// Storage medium of a descriptor array (StorageMedium, ItemDescriptorArrayStorage).
    /// </summary>
    public enum __MIDL___MIDL_itf_ItemEnum_0001_0064_0003
    {
    }

    /// <summary>
    /// Class scope restriction of the gateway settings (IGatewaySettings.ClassScopeRestriction).
    /// </summary>
    public enum __MIDL___MIDL_itf_ItemEnum_0001_0064_0005
    {
    }

    /// <summary>
    /// Result of the name conflict resolver's resolve, rename and comment calls.
    /// </summary>
    public enum __MIDL___MIDL_itf_ItemEnum_0002_0165_0003
    {
    }

    /// <summary>
    /// Error display type of the name conflict resolver and the gateway settings.
    /// </summary>
    public enum __MIDL___MIDL_itf_ItemEnum_0002_0165_0004
    {
    }
}
