/*
 * Declares managed views of the repository's COM interfaces so .NET code can call its
 * item-property, property-schema, naming-conflict and preset objects through the runtime's interop
 * layer. Each call on these interfaces is forwarded by the runtime to the native component behind
 * the object. A COM object is cast to one of these interfaces, and the runtime then queries the
 * object for the Guid on that declaration. Several members return other objects typed only as
 * object, so callers cast again, for example from an item property to its schema. Strings cross as
 * BSTRs and object parameters as VARIANTs.
 */
namespace DSITEMENUMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType(4160) combines the FDual and FDispatchable flags, and no InterfaceType attribute
    /// is given, so the interface is treated as dual and the runtime calls through the vtable.
    /// Members must therefore stay in the type library's order, because inserting or reordering one
    /// shifts every later slot and sends calls to the wrong native method. The same holds for every
    /// interface in this namespace.
    /// </summary>
    [ComImport, Guid("BE3AE8C5-EA67-4BFF-AE4E-208DB0DCAD25"), TypeLibType(4160)]
    public interface IItemProp
    {
        /// <summary>
        /// Each DispId must match the type library, because late-bound callers going through
        /// IDispatch find members by these numbers, not by name. A property's getter and setter
        /// share the property's id.
        /// </summary>
        [DispId(0x60020000)]
        int ID { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020000)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [DispId(0x60020000)] set; }
        [DispId(0x60020002)]
        DSITEMENUMLib.ITEMOBJPROPTYPE Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020002)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [DispId(0x60020002)] set; }
        [DispId(0x60020004)]
        DSITEMENUMLib.ITEMOBJPROPSCOPE Scope { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020004)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] [DispId(0x60020004)] set; }
        [DispId(0x60020006)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020006)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60020006)] set; }
        /// <summary>
        /// Unlike Name and Label around it, XMLName has only a getter, so it cannot be assigned
        /// through this interface.
        /// </summary>
        [DispId(0x60020008)]
        string XMLName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020008)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020009)]
        string Label { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x60020009)] set; }
        /// <summary>
        /// The value travels as a VARIANT (UnmanagedType.Struct), so the object received is
        /// whatever the runtime built from the variant's type, such as a boxed int or a string. A
        /// value set here is converted the same way on its way out.
        /// </summary>
        [DispId(0x6002000B)]
        object value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6002000B)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0x6002000B)] set; }
        /// <summary>
        /// flags is an optional VARIANT passed by reference. Because the interface is a COM import,
        /// a C# caller may leave out both the argument and the ref keyword, in which case
        /// Type.Missing is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6002000D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DSITEMENUMLib.IEnumPropValues EnumValues([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object flags);
        [DispId(0x6002000E)]
        DSITEMENUMLib.IItemObj ItemObject { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x6002000E)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(0x6002000E)] set; }
        /// <summary>
        /// ItemSchema is typed only as an IDispatch object. Casting it to IItemSchema makes the
        /// runtime query for that interface's Guid, and the cast throws InvalidCastException if the
        /// object does not support it.
        /// </summary>
        [DispId(0x60020010)]
        object ItemSchema { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(0x60020010)] [return: MarshalAs(UnmanagedType.IDispatch)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.IDispatch)] [DispId(0x60020010)] set; }
        /// <summary>
        /// Host goes in as an IDispatch reference and the control comes back as one, so the result
        /// must be cast or called late-bound before use. Options follows the same optional-VARIANT
        /// rule as flags in EnumValues.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020012)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateControl([In, MarshalAs(UnmanagedType.IDispatch)] object Host, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Options);
        /// <summary>
        /// PreserveSig is not applied, so a failing HRESULT from the component becomes an
        /// exception, and the int returned here is the method's own result value, not the HRESULT.
        /// The same holds for every int-returning method in the namespace.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020013)]
        int CopyTo([In, MarshalAs(UnmanagedType.Interface)] DSITEMENUMLib.IItemProp target);
    }

    /// <summary>
    /// A collection that can be indexed, counted, added to, cleared and copied into another
    /// collection. Its indexer and Add are the only members in this namespace that hand out
    /// IItemProperty objects.
    /// </summary>
    [TypeLibType(4160), ComImport, Guid("0BB25A2A-C160-400E-8FA4-CE4DDDD704CC")]
    public interface IItemProperties
    {
        /// <summary>
        /// IndexerName makes the indexer appear as ItemProperty to languages without indexer
        /// syntax, while C# still uses brackets. The index is an optional VARIANT, so which key
        /// types are accepted is decided by the component, not by this declaration.
        /// </summary>
        [IndexerName("ItemProperty")]
        [DispId(1)]
        DSITEMENUMLib.IItemProperty this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        int count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] get; }
        /// <summary>
        /// Add takes all three arguments as optional VARIANTs by reference and returns the added
        /// entry as IItemProperty. Any argument left out reaches the component as Type.Missing.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DSITEMENUMLib.IItemProperty Add([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ID, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object value, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object DisplayName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void Clear();
        /// <summary>
        /// Unlike the indexer's index, Remove's index is not optional, so a C# caller must pass a
        /// value, though the ref keyword may be omitted.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] ref object index);
        /// <summary>
        /// Unlike IItemProp.ItemObject, this property is read-only and typed as an IDispatch
        /// object, so it must be cast before use.
        /// </summary>
        [DispId(6)]
        object ItemObject { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        void CopyTo([MarshalAs(UnmanagedType.Interface)] DSITEMENUMLib.IItemProperties DestProps);
    }

    /// <summary>
    /// All three members are VARIANTs, so as far as this declaration goes an entry's ID may be a
    /// number or a string. By contrast, IItemProp fixes its ID to int.
    /// </summary>
    [Guid("5AE875CC-D1C4-49AC-B382-F35810252834"), ComImport, TypeLibType(4160)]
    public interface IItemProperty
    {
        [DispId(1)]
        object ID { [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(1)] set; }
        [DispId(2)]
        object value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(3)]
        object DisplayName { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
    }

    /// <summary>
    /// The value members are explicit get_ and set_ methods marked SpecialName rather than C#
    /// properties, because a C# property setter cannot take its value by reference. Callers
    /// therefore read with get_DefaultValue() and write with set_DefaultValue(ref v).
    /// </summary>
    [ComImport, TypeLibType(4160), Guid("137A4650-4EB1-11D4-BF16-00104B93DDDF")]
    public interface IItemSchema
    {
        [DispId(0x6002000E)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DefaultValue();
        /// <summary>
        /// pvData is passed by reference, so a caller normally needs a local variable even for a
        /// constant, as in object v = 10; schema.set_DefaultValue(ref v). Because this is a COM
        /// import, C# also accepts the value without ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x6002000E), SpecialName]
        void set_DefaultValue([In, MarshalAs(UnmanagedType.Struct)] ref object pvData);
        [DispId(0x60020010), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MinimumValue();
        [DispId(0x60020010), SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_MinimumValue([In, MarshalAs(UnmanagedType.Struct)] ref object pvData);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x60020012)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_MaximumValue();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(0x60020012)]
        void set_MaximumValue([In, MarshalAs(UnmanagedType.Struct)] ref object pvData);
        [DispId(0x60020017), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ResetMenu();
        /// <summary>
        /// The FHidden flag (0x40) of TypeLibFunc hides NextMenu from type-library browsers
        /// but does not block managed calls. It returns a string and passes a second int back
        /// through pRes, which the caller supplies as an out variable.
        /// </summary>
        [DispId(0x60020018), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string NextMenu(out int pRes);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60020019)]
        int NewMenuItem([In, MarshalAs(UnmanagedType.BStr)] string bsItem);
        [DispId(0x6002001a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int RemoveMenuItem([In, MarshalAs(UnmanagedType.BStr)] string bsItem);
        [DispId(0x6002001b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int ClearMenu();
        [DispId(0x6002001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int CopyTo([In, MarshalAs(UnmanagedType.Interface)] DSITEMENUMLib.IItemSchema pItemSchema);
        /// <summary>
        /// NewMenuItemEx has DispId 0x60020026, well after the ids above it, but vtable calls
        /// follow declaration order, so its place here must match the type library rather than its
        /// dispatch id.
        /// </summary>
        [DispId(0x60020026), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int NewMenuItemEx([In, MarshalAs(UnmanagedType.BStr)] string bsItem, [In, MarshalAs(UnmanagedType.BStr)] string bsId);
    }

    [ComImport, TypeLibType(4160), Guid("79BC6083-C962-4990-BC63-4250598A6DF6")]
    public interface INameConflictResolver
    {
        /// <summary>
        /// IsLastItem, CanShowError, CanAskUser and CanAlwaysReplace are declared as int, not bool,
        /// so no VARIANT_BOOL conversion happens and the caller passes the numbers directly. Result
        /// is passed by reference, so the component can read the value it is given and write its
        /// outcome into the same variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void ResolveRemoteName([MarshalAs(UnmanagedType.BStr)] string LocalPath, int nItemType, [MarshalAs(UnmanagedType.IDispatch)] object RemoteItemList, int IsLastItem, int CanShowError, int CanAskUser, int CanAlwaysReplace, ref DSITEMENUMLib.__MIDL___MIDL_itf_ItemEnum_0002_0165_0003 Result);
        /// <summary>
        /// ReplacedItemHandle and VersionComment have only getters, so managed code can read them
        /// but cannot assign them through this interface.
        /// </summary>
        [DispId(3)]
        string ReplacedItemHandle { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(4)]
        string VersionComment { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// ErrorDisplayType is an enum returned directly, not through a VARIANT, so it arrives as
        /// the 32-bit value the component writes. A number outside the declared members still comes
        /// through typed as that enum.
        /// </summary>
        [DispId(5)]
        DSITEMENUMLib.__MIDL___MIDL_itf_ItemEnum_0002_0165_0004 ErrorDisplayType { [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// RemoteSize is a 32-bit int, so sizes above 2,147,483,647 cannot be passed.
        /// RemoteModifiedTime is a DateTime, which COM interop marshals by default as an OLE DATE:
        /// a count of days held in a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        void ResolveLocalName([MarshalAs(UnmanagedType.BStr)] string LocalPath, int RemoteSize, DateTime RemoteModifiedTime, int IsLastItem, int CanShowError, int CanAskUser, int CanCheckModified, ref DSITEMENUMLib.__MIDL___MIDL_itf_ItemEnum_0002_0165_0003 Result);
        /// <summary>
        /// Unlike ResolveRemoteName, this method returns the result instead of filling a ref
        /// parameter. It takes the object to test as IDispatch, its options as a single int lFlags,
        /// and StatusUI as an optional VARIANT that may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        DSITEMENUMLib.__MIDL___MIDL_itf_ItemEnum_0002_0165_0003 ResolveRemoteName2([In, MarshalAs(UnmanagedType.IDispatch)] object ObjToTest, [In] int lFlags, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object StatusUI);
        [DispId(8)]
        object CollectionObject { [DispId(8)] [return: MarshalAs(UnmanagedType.Struct)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// ForceReplace, ForceRename and AutoComment are bool properties, which COM interop
        /// marshals as VARIANT_BOOL here, so true crosses as -1 and false as 0.
        /// </summary>
        [DispId(9)]
        bool ForceReplace { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Returns the same result enum as the resolve methods. StatusUI is optional, and C#
        /// callers may drop both the argument and the ref keyword.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        DSITEMENUMLib.__MIDL___MIDL_itf_ItemEnum_0002_0165_0003 RunCommentDialog([In, MarshalAs(UnmanagedType.IDispatch)] object ItemObj, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object StatusUI);
        [DispId(11)]
        bool ForceRename { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] get; [param: In] [DispId(11)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        DSITEMENUMLib.__MIDL___MIDL_itf_ItemEnum_0002_0165_0003 Rename([In, MarshalAs(UnmanagedType.IDispatch)] object ItemObj, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object StatusUI);
        /// <summary>
        /// FixedComment is a readable and writable BSTR, and a null string assigned here is sent as
        /// a null BSTR.
        /// </summary>
        [DispId(13)]
        string FixedComment { [return: MarshalAs(UnmanagedType.BStr)] [DispId(13)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(13)] [param: In, MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] set; }
        [DispId(14)]
        bool AutoComment { [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)] [param: In] set; }
    }

    /// <summary>
    /// Read-only view of a preset: all four members are getters and none takes arguments, so a
    /// preset can be inspected but not changed through this interface.
    /// </summary>
    [ComImport, Guid("334EDEF3-D8FA-49E1-BE77-9701715362C2"), TypeLibType(4160)]
    public interface IPreset
    {
        [DispId(0x60020000)]
        string DisplayName { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020000)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// RecordType arrives as a plain int, while DSOwnerHandle and Name come back as BSTRs
        /// converted into managed strings.
        /// </summary>
        [DispId(0x60020001)]
        int RecordType { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] get; }
        [DispId(0x60020002)]
        string DSOwnerHandle { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }
        [DispId(0x60020003)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x60020003)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }
}
