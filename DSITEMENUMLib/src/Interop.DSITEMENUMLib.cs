/*
 * Declares the managed view of a COM settings object, so .NET code reads and writes its values
 * through the runtime's COM interop and not through any managed implementation. The interface is
 * imported under a fixed GUID. Its type-library flags value 4160 combines the Dual (64) and
 * Dispatchable (4096) flags, so the members can be reached both by vtable call and through
 * IDispatch with the DispIds given here. Every accessor is marked InternalCall, so the runtime
 * sends each call straight to the COM object. On the way it marshals ints, enums, BSTR strings,
 * VARIANTs and interface pointers. Besides the scalar settings, load and save take an optional
 * storage VARIANT, and several properties hand out or accept other COM objects.
 */
namespace DSITEMENUMLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// gateway settings interface.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("B64E98A2-2AAD-11D4-9A2C-00A0CC33613B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    public interface IGatewaySettings {
        
        /// <summary>
        /// Declaration order matters in an imported dual interface. The runtime assigns vtable
        /// slots after the IDispatch methods in the order the members appear, getter before setter,
        /// so Silent takes the first two custom slots. Inserting, removing or reordering any member
        /// shifts every later slot, and calls then land on the wrong native method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Silent {
            // The getter and setter repeat DispId 1, so an IDispatch call with that id reaches the
            // right accessor whether it asks for a property get or a property put. The getter
            // hands back the COM long as a 32-bit int.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // [In] marks the setter's value as passed inbound only. The interface does not set
            // PreserveSig, so a failing HRESULT from the COM object becomes a managed exception at
            // this call. A rejected value therefore surfaces as an exception, not as a return code
            // the caller could ignore.
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The declaration fixes no range for this or any other int setting. Every 32-bit value,
        /// zero and negatives included, is handed to the COM object as it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int NoErrorDialog {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// An IDispatch call uses the DispId to select this member, so it must stay equal to the id
        /// the type library gives EnableCache. Vtable calls ignore the DispId and rely on
        /// declaration order instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int EnableCache {
            // Each read is a cross-boundary call. Nothing in this interface keeps a copy of the
            // value on the managed side, so reading it in a loop pays the interop cost every time.
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// load and save are the only methods here, and each takes the storage as a VARIANT passed
        /// by reference. Because the parameter is marked Optional, a C# caller of this COM
        /// interface may leave it out. The compiler then supplies Type.Missing, which reaches the
        /// COM object as a VARIANT signalling that the parameter was not given.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void load([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] ref object Storage);
        
        /// <summary>
        /// save has the same shape as load. With ref, the marshaller converts the managed object to
        /// a VARIANT and passes its address. Because only [In] is set, any change the COM side
        /// makes to that VARIANT is not copied back into the caller's variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void save([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] ref object Storage);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int NoServerStatusQuery {
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(6)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispIds and slot order are independent. The interleaving of load and save with the
        /// property accessors is part of the vtable sequence and must stay as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int Asynchronous {
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(7)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Renaming a member here changes only the managed name. Vtable calls keep working by
        /// position, and IDispatch calls keep working by DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int AddDSCGI {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispIds need not be consecutive, only unique within the interface and equal to the ids
        /// the COM object exposes. String properties cross as BSTR. On a read, the runtime copies
        /// the returned BSTR into a new managed string and frees the native one, so the caller
        /// never owns the native buffer. A null BSTR comes back as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string File {
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter builds a BSTR from the managed string only for the duration of the call.
            // A null managed string is sent as a null BSTR, and an empty string as an empty BSTR,
            // so the COM side can tell the two apart.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Typed with the MIDL-generated enum __MIDL___MIDL_itf_ItemEnum_0001_0064_0003, which
        /// crosses COM as its underlying integer. Enum marshalling does no range check, so a cast
        /// value outside the named members still reaches the COM object unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        __MIDL___MIDL_itf_ItemEnum_0001_0064_0003 StorageMedium {
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(12)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// This pair mirrors File and StorageMedium. ItemDescriptorArrayFile is a BSTR string, and
        /// ItemDescriptorArrayStorage below uses the same enum type as StorageMedium.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        string ItemDescriptorArrayFile {
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Shares its enum type with StorageMedium, so the compiler accepts any value of one for
        /// the other. Nothing in this declaration ties the two properties together at run time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        __MIDL___MIDL_itf_ItemEnum_0001_0064_0003 ItemDescriptorArrayStorage {
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(14)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// IndexerName gives this indexer the COM-visible name QueriedPropertyIDs. C# writes it as
        /// settings[itemType], while IDispatch and the type library see a parameterized property of
        /// that name with DispId 15. The ItemType key travels as a VARIANT and is marked Optional,
        /// so late-bound callers may omit it.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("QueriedPropertyIDs")]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        int this[[System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] [System.Runtime.InteropServices.Optional()] object ItemType] {
            // Because the key is a VARIANT, any managed value that converts to one can be passed,
            // for example an int as VT_I4 or a string as VT_BSTR. The result for each key is an
            // int.
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter receives the ItemType key first and then the int value. An assignment
            // such as settings[key] = 5 therefore sends both in one call.
            [System.Runtime.InteropServices.DispIdAttribute(15)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Unlike QueriedPropertyIDs, PropertyAttributeIDs takes no key, so a single int is read or
        /// written for the whole settings object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        int PropertyAttributeIDs {
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so managed code cannot assign QueriedProperties. Each read
        /// returns an IPropertyIDs interface pointer wrapped in a runtime callable wrapper. Whether
        /// successive reads return the same COM object is not settled by this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        IPropertyIDs QueriedProperties {
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// CompressResponseData and CompressRequestData are separate ints with DispIds 19 and 20,
        /// so each is read and set through its own accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        int CompressResponseData {
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        int CompressRequestData {
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// TransmissionTimeOut, ReceptionTimeOut and HttpRequestTimeout are three separate ints
        /// with DispIds 21, 37 and 48. The signatures carry no unit, so a caller has to take the
        /// unit from the COM object's contract.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        int TransmissionTimeOut {
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The buffer size is a signed int, so the largest value it can carry is 2,147,483,647.
        /// Zero and negative values are passed on unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        int TransmissionBufferSize {
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(22)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        int CacheExpireMinutes {
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Like the other int settings, it takes its getter and setter slots in declaration order,
        /// here right after CacheExpireMinutes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        int IgnoreMIMEType {
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(24)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// PromptOnDownloadNameClash and PromptOnUploadNameClash are declared back to back with
        /// DispIds 25 and 26. Each is an independent int with its own pair of slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        int PromptOnDownloadNameClash {
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(25)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        int PromptOnUploadNameClash {
            [System.Runtime.InteropServices.DispIdAttribute(26)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(26)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int UploadAlwaysAsNewDoc {
            [System.Runtime.InteropServices.DispIdAttribute(27)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(27)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int RenameFirstReplicate {
            [System.Runtime.InteropServices.DispIdAttribute(28)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(28)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// The C# type is int, not bool, so callers must pass an int. A bool does not convert
        /// implicitly and will not compile here, as with the other int settings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        int AutoSetWWWAuth {
            [System.Runtime.InteropServices.DispIdAttribute(29)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(29)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// FileFilter and LanguageTag are BSTR strings like File. The type expresses no format, so
        /// any text, the empty string included, passes through the marshaller unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        string FileFilter {
            [System.Runtime.InteropServices.DispIdAttribute(30)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(30)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string LanguageTag {
            [System.Runtime.InteropServices.DispIdAttribute(31)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(31)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DefNewFileMaxVersions is a signed int like the other counts here, so it can carry values
        /// from −2,147,483,648 to 2,147,483,647.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        int DefNewFileMaxVersions {
            [System.Runtime.InteropServices.DispIdAttribute(32)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(32)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        int IgnoreFileTypeOnCompress {
            [System.Runtime.InteropServices.DispIdAttribute(33)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(33)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ErrorDisplayStatus uses its own enum, __MIDL___MIDL_itf_ItemEnum_0002_0165_0004,
        /// separate from the one for StorageMedium. Values of the two enums cannot be mixed without
        /// an explicit cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        __MIDL___MIDL_itf_ItemEnum_0002_0165_0004 ErrorDisplayStatus {
            [System.Runtime.InteropServices.DispIdAttribute(34)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(34)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DispId 36 follows 34 here. Vtable calls depend only on declaration order, so the
        /// numbering does not affect them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        int TransmissionPause {
            [System.Runtime.InteropServices.DispIdAttribute(36)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(36)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        int ReceptionTimeOut {
            [System.Runtime.InteropServices.DispIdAttribute(37)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(37)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshalled as IDispatch in both directions. A managed object assigned here reaches the
        /// COM side through the IDispatch of a COM callable wrapper, so only its COM-visible public
        /// members can be called late-bound. A native object read back is typed only as object and
        /// must be used through dynamic or reflection.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        object StatusObject {
            [System.Runtime.InteropServices.DispIdAttribute(39)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(39)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Interface marshalling requires a managed object assigned here to implement
        /// IErrorReportObj, since the marshaller asks it for that interface. Assigning null sends a
        /// null interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        IErrorReportObj ErrorReportObject {
            [System.Runtime.InteropServices.DispIdAttribute(40)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(40)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// A managed class that implements INameConflictResolver can be assigned, and the COM
        /// object receives a COM callable wrapper for it. That object must stay usable for as long
        /// as the COM side holds the pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        INameConflictResolver NameConflictResolver {
            [System.Runtime.InteropServices.DispIdAttribute(41)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(41)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// LoadDefaultProps is an int, while LoadDefaultPropsCriteria further down is a VARIANT.
        /// They are set through separate calls, so code that changes both makes two round trips to
        /// the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        int LoadDefaultProps {
            [System.Runtime.InteropServices.DispIdAttribute(42)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(42)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// LoadablePropIdsCore and LoadablePropIds are two distinct ints with DispIds 43 and 44.
        /// This interface derives neither one from the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        int LoadablePropIdsCore {
            [System.Runtime.InteropServices.DispIdAttribute(43)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(43)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        int LoadablePropIds {
            [System.Runtime.InteropServices.DispIdAttribute(44)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(44)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// LoadablePropsStore is a BSTR string, marshalled in the same way as File.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        string LoadablePropsStore {
            [System.Runtime.InteropServices.DispIdAttribute(45)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(45)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        int CopyAllVersions {
            [System.Runtime.InteropServices.DispIdAttribute(46)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(46)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        int NoMultipleContentElements {
            [System.Runtime.InteropServices.DispIdAttribute(47)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(47)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each int setting is a separate COM round trip. Code that sets several of them, as in
        /// HttpRequestTimeout followed by CanKeepAlive, makes one call per property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        int HttpRequestTimeout {
            [System.Runtime.InteropServices.DispIdAttribute(48)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(48)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        int CanKeepAlive {
            [System.Runtime.InteropServices.DispIdAttribute(49)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(49)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Marshalled as a VARIANT. With the default conversions, a managed int becomes VT_I4, a
        /// string VT_BSTR, null VT_EMPTY and an array a SAFEARRAY. A value read back is converted
        /// the other way into a boxed managed value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        object LoadDefaultPropsCriteria {
            [System.Runtime.InteropServices.DispIdAttribute(50)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(50)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ClassScope is also a VARIANT, so it accepts the same range of managed values as
        /// LoadDefaultPropsCriteria.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        object ClassScope {
            [System.Runtime.InteropServices.DispIdAttribute(51)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(51)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ClassScopeRestriction uses a third MIDL enum, __MIDL___MIDL_itf_ItemEnum_0001_0064_0005,
        /// which is passed as its underlying integer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        __MIDL___MIDL_itf_ItemEnum_0001_0064_0005 ClassScopeRestriction {
            [System.Runtime.InteropServices.DispIdAttribute(52)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(52)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        int NormalizeNotifiedProgress {
            [System.Runtime.InteropServices.DispIdAttribute(53)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(53)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// DontChangePassword holds the last vtable slots. Any member added to this interface has
        /// to go after it, so that every existing slot keeps its position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        int DontChangePassword {
            [System.Runtime.InteropServices.DispIdAttribute(54)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(54)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
