/*
 * Declares two COM interfaces that the runtime binds to native objects by Guid. One is a
 * descriptor array exposing a storage setting, a file path, an enumerator, an error text and a hit
 * count. The other is an item object whose members read and write properties, walk children and
 * parents, and run create, load, save, copy, move, lock, upload, download, delete and find
 * operations. No member has a managed body: each is marked InternalCall, so the runtime routes the
 * call through the COM interop layer to the native implementation. Results typed as IDispatch come
 * back as plain object, so the caller must cast them or use late binding.
 */
namespace DSITEMENUMLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// TypeLibType 4160 combines the Dispatchable and Dual flags. With no InterfaceType attribute
    /// the runtime treats the interface as dual, so early-bound calls use vtable slots in the order
    /// the members are declared here. Reordering or inserting members would send those calls to the
    /// wrong native method. If the Guid differs from the native IID, QueryInterface fails and the
    /// cast to this interface throws InvalidCastException.
    /// </summary>
    [Guid("7D510B58-3E29-11D4-BA77-00104BC6425F")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IItemDescriptorArray {
        
        /// <summary>
        /// The getter and setter share DispId 1, so late-bound callers see them as the read and
        /// write halves of one dispatch property.
        /// </summary>
        [DispId(1)]
        __MIDL___MIDL_itf_ItemEnum_0001_0064_0003 StorageMedium {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The value crosses as a BSTR in both directions, and the setter's In attribute stops the
        /// marshaler from copying anything back.
        /// </summary>
        [DispId(2)]
        string File {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// IndexerName exposes this indexer to reflection and other .NET languages as a property
        /// named Enumerator, while C# reaches it as array[flags]. The flags VARIANT is optional.
        /// When it is omitted, C# passes Type.Missing, which reaches COM as a parameter-not-found
        /// VARIANT.
        /// </summary>
        [DispId(3)]
        [IndexerName("Enumerator")]
        object this[[In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object flags] {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Read-only; there is no setter, so callers cannot clear the text from managed code.
        /// </summary>
        [DispId(4)]
        string ErrorDescription {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(5)]
        int ReturnableHitCount {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This is returned as a typed interface pointer rather than IDispatch, so no cast is
        /// needed, unlike the Enumerator indexer.
        /// </summary>
        [DispId(6)]
        IEnumDisp ParamEnumerator {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    /// DispIds here are large and not contiguous. Late-bound callers address members by these
    /// numbers, while early-bound calls go by declaration order, so neither may be changed.
    /// </summary>
    [Guid("A0473613-A25D-11D1-BDB2-000086139E6F")]
    [TypeLibType(4160)]
    [ComImport()]
    public interface IItemObj {
        
        /// <summary>
        /// Data is declared as an explicit get_/set_ pair sharing one DispId rather than as a C#
        /// property, so callers invoke these methods directly.
        /// </summary>
        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Data();
        
        /// <summary>
        /// The VARIANT is passed by reference, but the In attribute means the marshaler does not
        /// copy native changes back into the caller's variable.
        /// </summary>
        [DispId(1610743839)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Data([In()] [MarshalAs(UnmanagedType.Struct)] ref object pvData);
        
        /// <summary>
        /// Without a MarshalAs attribute, a bool on a COM interface method is marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(1610743842)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object get_Icon([In()] bool asOpenForm, [In()] bool asSmallForm);
        
        /// <summary>
        /// This is a parameterized property: Name and typeId together pick the value. The matching
        /// setter takes the same pair followed by the value.
        /// </summary>
        [DispId(1610743888)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_CustomProp([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int typeId);
        
        [DispId(1610743888)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_CustomProp([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int typeId, [In()] [MarshalAs(UnmanagedType.Struct)] ref object pvPropValue);
        
        [DispId(1610743890)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetPropStruct();

        /// <summary>
        /// PreserveSig is not set, so the int is the native out value, not the HRESULT. A failing
        /// HRESULT is thrown as a COMException instead, and this holds for every int-returning
        /// member below.
        /// </summary>
        [DispId(1610743891)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetPropStruct([In()] [MarshalAs(UnmanagedType.Struct)] ref object pvStruct);

        [DispId(1610743892)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object EnumObjects([In()] int lFlags);

        /// <summary>
        /// The argument is typed as IItemObj, so it must be a COM object that answers
        /// QueryInterface for this interface, not just any IDispatch.
        /// </summary>
        [DispId(1610743893)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsChildOf([In()] [MarshalAs(UnmanagedType.Interface)] IItemObj pItemObj);

        [DispId(1610743894)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CopyTo([In()] [MarshalAs(UnmanagedType.Interface)] IItemObj pItemObj, [In()] int lFlags);

        /// <summary>
        /// Attach and AttachParents accept any IDispatch object, so a mismatched object is only
        /// detected natively.
        /// </summary>
        [DispId(1610743895)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Attach([In()] [MarshalAs(UnmanagedType.IDispatch)] object pEnumDisp);

        [DispId(1610743896)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AttachParents([In()] [MarshalAs(UnmanagedType.IDispatch)] object pEnumDisp);

        [DispId(1610743897)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int Compare([In()] [MarshalAs(UnmanagedType.Interface)] IItemObj pItemObj, [In()] int lFlags);

        [DispId(1610743898)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateObject([In()] [MarshalAs(UnmanagedType.BStr)] string bstrHandle);
        
        /// <summary>
        /// bAutoRelease is optional. A C# caller that leaves it out passes true through
        /// DefaultParameterValue.
        /// </summary>
        [DispId(1610743899)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AttachGateway([In()] [MarshalAs(UnmanagedType.IDispatch)] object pGatewayDisp, [In()] [Optional()] [DefaultParameterValue(true)] bool bAutoRelease);
        
        /// <summary>
        /// Returns the previously attached object as a bare IDispatch.
        /// </summary>
        [DispId(1610743900)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object DetachGateway();

        [DispId(1610743901)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AttachServerMap([In()] [MarshalAs(UnmanagedType.IDispatch)] object pServerDisp, [In()] [Optional()] [DefaultParameterValue(true)] bool bAutoRelease);

        [DispId(1610743902)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object DetachServerMap();

        /// <summary>
        /// The DS-prefixed operations take few or no arguments and report through their int result
        /// or a thrown COMException.
        /// </summary>
        [DispId(1610743903)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSCreate();

        [DispId(1610743904)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSLoadProps();

        [DispId(1610743905)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSSaveProps();

        [DispId(1610743906)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSLoadChildren();

        [DispId(1610743907)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSDownload([In()] int flags);

        [DispId(1610743908)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSUpload();

        [DispId(1610743909)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSLock([In()] bool fLock);
        
        /// <summary>
        /// The destination is typed as IItemObj, the same requirement as in IsChildOf, and DSMove
        /// below has the same signature.
        /// </summary>
        [DispId(1610743910)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSCopy([In()] [MarshalAs(UnmanagedType.Interface)] IItemObj pDestItem);
        
        [DispId(1610743911)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSMove([In()] [MarshalAs(UnmanagedType.Interface)] IItemObj pDestItem);

        [DispId(1610743912)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSDelete();

        [DispId(1610743913)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSEdit();

        [DispId(1610743914)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSSelect([In()] int flags);

        [DispId(1610743940)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CancelTask();

        /// <summary>
        /// Because the interface is ComImport, C# lets callers omit this optional by-ref VARIANT,
        /// and Type.Missing is passed in its place.
        /// </summary>
        [DispId(1610743941)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSFind([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Criteria);
        
        [DispId(1610743954)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_ClientProp([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(1610743954)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_ClientProp([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] ref object value);
        
        /// <summary>
        /// Unlike most item accessors, this returns a typed interface pointer that needs no cast.
        /// </summary>
        [DispId(1610743956)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IGatewayHandler OpenGateway();

        /// <summary>
        /// The three trailing optional VARIANTs are positional, so skipping PropStore while
        /// supplying Criteria needs named arguments.
        /// </summary>
        [DispId(1610743957)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadDefaultProps([In()] int CorePropIds, [In()] int ItemPropIds, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object PropStore, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object ExcludedProps, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Criteria);

        [DispId(1610743958)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UpdateLinks([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Param);
        
        /// <summary>
        /// Although it is named like a getter, it has no setter and takes a by-ref optional
        /// VARIANT. It is therefore called as an ordinary method, as is get_PropIds.
        /// </summary>
        [DispId(1610743959)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_CorePropIds([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object WantAllIds);
        
        [DispId(1610743960)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_PropIds([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object WantAllIds);

        [DispId(1610743963)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int PreloadCustomProps([In()] bool NamesOnly);

        [DispId(1610743964)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object EnumProps([In()] int flags);

        /// <summary>
        /// Here Name is a VARIANT passed by value rather than a BSTR, so the key may be a
        /// non-string VARIANT.
        /// </summary>
        [DispId(1610743966)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_Prop([In()] [MarshalAs(UnmanagedType.Struct)] object Name);

        [DispId(1610743966)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_Prop([In()] [MarshalAs(UnmanagedType.Struct)] object Name, [In()] [MarshalAs(UnmanagedType.Struct)] ref object value);

        [DispId(1610743968)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveDefaultProps([In()] int CorePropIds, [In()] int ItemPropIds, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object PropStore);

        [DispId(1610743973)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetStateInfo([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object flags);
        
        [DispId(1610743992)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_LocalProp([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object AppId, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object typeId);
        
        /// <summary>
        /// Optional AppId and typeId sit before the required value. A C# caller skipping them must
        /// pass value by name or pass Type.Missing in their places.
        /// </summary>
        [DispId(1610743992)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_LocalProp([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object AppId, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object typeId, [In()] [MarshalAs(UnmanagedType.Struct)] ref object value);

        /// <summary>
        /// Storage is required, and only Params may be omitted; SaveProps has the same shape.
        /// </summary>
        [DispId(1610744000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int LoadProps([In()] [MarshalAs(UnmanagedType.Struct)] ref object Storage, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Params);

        [DispId(1610744001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SaveProps([In()] [MarshalAs(UnmanagedType.Struct)] ref object Storage, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Params);

        [DispId(1610744002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSLoadProps2([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object flags);

        [DispId(1610744004)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int ClearProps([In()] [MarshalAs(UnmanagedType.Struct)] ref object Props, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object flags);

        [DispId(1610744005)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int DSRemoveProps([In()] [MarshalAs(UnmanagedType.Struct)] ref object Names, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Values, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object flags);

        [DispId(1610744010)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object EnumPresets([In()] int lFlags);
        
        /// <summary>
        /// Options may be omitted, and the result comes back as a VARIANT unwrapped to object.
        /// </summary>
        [DispId(1610744011)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_QueryResult([In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] ref object Options);
    }
}
