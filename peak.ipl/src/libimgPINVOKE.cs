/*
 * Declares the managed entry points into the native libmelbetix_interface library. Four nested
 * helpers register managed callbacks with that library, each from its static constructor. The two
 * exception helpers turn native error reports into ApplicationException or ArgumentException
 * objects and hand them to SWIGPendingException. The two string helpers return the marshalled
 * string unchanged. The static fields of libimgPINVOKE create one instance of each helper, which
 * runs those constructors during this class's static field initialization. The remaining members
 * are bare extern declarations grouped by native type: constructors that return raw IntPtr
 * pointers, accessors and operations that take HandleRef, and matching delete exports.
 */
using System;
using System.Runtime.InteropServices;

partial class libimgPINVOKE {

  /// <summary>
  /// Bridges native error reports into .NET exceptions through callbacks that native code invokes.
  /// The callback sets a pending exception, which the wrapper throws once the native call returns.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Native code calls this shape to report a general failure, and the delegate sets a pending
    /// exception on the managed side. The exception surfaces after the native frame returns
    /// control through the callback.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Second callback shape, carrying the offending parameter's name next to the message. Neither
    /// parameter has a MarshalAs attribute, so native code must pass both strings in the default
    /// narrow encoding for delegates: the ANSI code page on Windows, UTF-8 on Unix under .NET Core.
    /// The wide-character versions are declared in SWIGWStringExceptionHelper further down.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Kept in a static field so the delegate stays reachable for the whole process. Native code
    /// holds only a function pointer to the marshalling thunk, and if the GC collected the
    /// delegate, a later native report would call into freed code. Whatever
    /// SWIGPendingException.Retrieve returns becomes the InnerException of the new
    /// ApplicationException; a null result gives no inner exception. The new exception is stored
    /// with Set instead of thrown, because a throw here would have to propagate through the native
    /// frames that invoked the callback.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(delegate(string message) { SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve())); });
    /// <summary>
    /// Argument errors follow the same steps. The message, the parameter name and the retrieved
    /// inner exception go into one ArgumentException, which is stored rather than thrown. A null
    /// parameter name is accepted by ArgumentException and leaves ParamName null.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(delegate(string message, string paramName) { SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve())); });
  
    /// <summary>
    /// Runs once, the first time an instance is created; the swigExceptionHelper field below does
    /// that during libimgPINVOKE's static initialization. If either registration export cannot be
    /// found, this constructor throws and the runtime wraps the error in a
    /// TypeInitializationException. Every later attempt to use this helper type rethrows that same
    /// failure rather than trying the registration again.
    /// </summary>
    static SWIGExceptionHelper() {
      // Passing a delegate to a delegate-typed extern parameter makes the marshaller give native
      // code a callable function pointer. That pointer stays usable only while the delegate object
      // is alive, which the static field provides. If this first call throws, the next line never
      // runs, so the argument callback is then not registered either.
      SWIGRegisterExceptionCallbacks(applicationDelegate);
      SWIGRegisterExceptionArgumentCallbacks(argumentDelegate);
    }

    /// <summary>
    /// The delegate types have no UnmanagedFunctionPointer attribute and these imports set no
    /// CallingConvention, so both use the platform default: stdcall on 32-bit Windows, cdecl
    /// elsewhere. The marshaller cannot check a native function pointer's signature. Changing a
    /// delegate's parameter list here without changing the native callback type therefore breaks
    /// the callback at run time rather than failing when the library loads.
    /// </summary>
    [DllImport("libmelbetix_interface", EntryPoint="CSharp_SWIGRegisterExceptionCallbacks")]
    public static extern void SWIGRegisterExceptionCallbacks(ExceptionDelegate applicationDelegate);

    /// <summary>
    /// A separate export from the general registration, taking the two-string delegate type. The
    /// compiler rejects passing the one-string delegate here, so the two registrations cannot be
    /// crossed by mistake.
    /// </summary>
    [DllImport("libmelbetix_interface", EntryPoint="CSharp_SWIGRegisterExceptionArgumentCallbacks")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks(ExceptionArgumentDelegate argumentDelegate);
  }
  /// <summary>
  /// Exists to run SWIGExceptionHelper's static constructor while libimgPINVOKE's static fields are
  /// initialized. libimgPINVOKE declares no static constructor, so C# lets the runtime run these
  /// field initializers at any point before the first access to one of its static fields. Calling
  /// an extern method is not such an access. The callbacks are therefore guaranteed to be
  /// registered only once a static field of libimgPINVOKE has been touched.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();
  

  /// <summary>
  /// Lets native code turn a native string into a managed one through a callback. The marshaller
  /// converts the incoming character pointer into a System.String before CreateString runs, and
  /// converts the returned string back on the way out. That leaves the method body nothing to do
  /// but return its argument.
  /// </summary>
  protected class SWIGStringHelper {

    /// <summary>
    /// Delegate shape passed to the narrow-string registration. With no MarshalAs, both the
    /// parameter and the return value use default delegate string marshalling: the ANSI code page
    /// on Windows, UTF-8 on Unix under .NET Core. On Windows, characters the code page cannot
    /// represent are replaced during conversion.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// The static field roots the delegate for the life of the process. Without it, the function
    /// pointer registered in native code could outlive the delegate it was made from.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);
  
    /// <summary>
    /// Identity function: all conversion happens in the marshaller at the callback boundary. An
    /// empty native string arrives as an empty managed string and goes back empty. A null pointer
    /// arrives as null and is returned as a null pointer.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }
  
    /// <summary>
    /// Registers the callback once, on first instantiation. If the export is missing, this type
    /// initializer fails, and every later use of SWIGStringHelper throws
    /// TypeInitializationException.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback(stringDelegate);
    }
    
    /// <summary>
    /// The export receives a function pointer built from SWIGStringDelegate. The native callback
    /// type it expects must match that delegate's parameter and return, because nothing checks the
    /// match when the symbol is bound.
    /// </summary>
    [DllImport("libmelbetix_interface", EntryPoint="CSharp_SWIGRegisterStringCallback")]
    public static extern void SWIGRegisterStringCallback(SWIGStringDelegate stringDelegate);
  }
  /// <summary>
  /// Creating the instance here triggers SWIGStringHelper's registration as part of libimgPINVOKE's
  /// static field initialization. C# runs static field initializers in textual order, so this
  /// registration follows the exception callbacks above.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// Wide-character counterpart of SWIGStringHelper. The MarshalAs(LPWStr) attributes make the
  /// callback take its input as a null-terminated UTF-16 buffer, so text outside the narrow code
  /// page reaches managed code intact.
  /// </summary>
  protected class SWIGWStringHelper {

    /// <summary>
    /// Delegate shape for the wide-string registration. Native code must pass a pointer to
    /// null-terminated UTF-16 text, and a null pointer arrives as a null string.
    /// </summary>
    public delegate string SWIGWStringDelegate([MarshalAs(UnmanagedType.LPWStr)] string message);
    /// <summary>
    /// Rooted in a static field for the same reason as the narrow helper's delegate: the native
    /// side keeps only the function pointer.
    /// </summary>
    static SWIGWStringDelegate wStringDelegate = new SWIGWStringDelegate(CreateWString);

    /// <summary>
    /// Returns its argument unchanged; decoding from the native UTF-16 buffer already happened when
    /// the marshaller built the parameter.
    /// </summary>
    static string CreateWString([MarshalAs(UnmanagedType.LPWStr)] string cString) {
      return cString;
    }

    /// <summary>
    /// Runs only once, when the field below creates the first instance. A failure here leaves this
    /// helper type unusable for the rest of the process.
    /// </summary>
    static SWIGWStringHelper() {
      // The entry point carries the library name rather than a CSharp_ prefix, unlike the other
      // registration calls. A matching export must exist in libmelbetix_interface, or loading
      // fails with EntryPointNotFoundException on first use.
      SWIGRegisterWStringCallback_libmelbetix_interface(wStringDelegate);
    }
    
    /// <summary>
    /// The EntryPoint string and the method name are identical here. Renaming the C# method would
    /// leave binding intact, but any edit to the string must still match the native export exactly.
    /// </summary>
    [DllImport("libmelbetix_interface", EntryPoint="SWIGRegisterWStringCallback_libmelbetix_interface")]
    public static extern void SWIGRegisterWStringCallback_libmelbetix_interface(SWIGWStringDelegate wStringDelegate);
  }
  /// <summary>
  /// Third helper instance. Its initializer runs after swigStringHelper's because static field
  /// initializers execute in declaration order.
  /// </summary>
  protected static SWIGWStringHelper swigWStringHelper = new SWIGWStringHelper();
  /// <summary>
  /// Wide-character version of the exception bridge. Native code can report errors with UTF-16
  /// messages and parameter names. The callbacks build the same ApplicationException and
  /// ArgumentException types as SWIGExceptionHelper and store them through the same
  /// SWIGPendingException calls.
  /// </summary>
  protected class SWIGWStringExceptionHelper {

    /// <summary>
    /// These nested delegate types share their names with the ones in SWIGExceptionHelper but are
    /// separate types. A delegate built for one helper cannot be passed to the other helper's
    /// registration export.
    /// </summary>
    public delegate void ExceptionDelegate([MarshalAs(UnmanagedType.LPWStr)] string message);
    /// <summary>
    /// Both the message and the parameter name are marshalled as LPWStr, so native code must pass a
    /// UTF-16 pointer for each. A null pointer for either arrives as a null string.
    /// </summary>
    public delegate void ExceptionArgumentDelegate([MarshalAs(UnmanagedType.LPWStr)] string message, [MarshalAs(UnmanagedType.LPWStr)] string paramName);

    /// <summary>
    /// Same body as the narrow version. The retrieved pending exception becomes the InnerException
    /// of a new ApplicationException, which is stored with Set rather than thrown. The static field
    /// keeps the delegate alive while native code holds its pointer.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(delegate(string message) { SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve())); });
    /// <summary>
    /// Argument errors are wrapped the same way. This delegate needs its static field as well,
    /// since it is handed to native code in the same registration call as the general one.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(delegate(string message, string paramName) { SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve())); });

    /// <summary>
    /// Unlike SWIGExceptionHelper, both callbacks go to one export in a single call. They are
    /// registered together or, if the export cannot be found, neither is.
    /// </summary>
    static SWIGWStringExceptionHelper() {
      SWIGRegisterWExceptionCallbacks_libmelbetix_interface(applicationDelegate, argumentDelegate);
    }

    /// <summary>
    /// Only position matters to the marshaller: the general-error delegate goes first and the
    /// argument-error delegate second. The two delegate types differ, so swapping the arguments at
    /// the call site above would not compile.
    /// </summary>
    [DllImport("libmelbetix_interface", EntryPoint="SWIGRegisterWExceptionCallbacks_libmelbetix_interface")]
    public static extern void SWIGRegisterWExceptionCallbacks_libmelbetix_interface(ExceptionDelegate systemExceptionDelegate, ExceptionArgumentDelegate systemExceptionArgumentDelegate);
  }
  /// <summary>
  /// Last of the four helper instances. Once its initializer has run, all four native registration
  /// exports have been called in declaration order.
  /// </summary>
  protected static SWIGWStringExceptionHelper swigWStringExceptionHelper = new SWIGWStringExceptionHelper();

  /// <summary>
  /// The per-type native exports start here, with a collection of uint values. The library name has
  /// no extension or platform prefix; the runtime probes platform-specific file names, and if none
  /// loads, whichever extern is called first throws DllNotFoundException. Every creating export,
  /// including this parameterless constructor, returns a bare IntPtr that the marshaller neither
  /// tracks nor frees. The code that wraps it decides when the matching delete export is called.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_UIntCollection__SWIG_0")]
  public static extern IntPtr new_std_UIntCollection__SWIG_0();

  /// <summary>
  /// Constructor overload taking another collection's handle. HandleRef sends only its pointer to
  /// native code but keeps the paired managed object reachable until the call returns, so a
  /// finalizer cannot delete the source collection while native code reads it. Each __SWIG_n suffix
  /// gives an overload its own export. The EntryPoint string, not the argument list, is what binds
  /// a declaration to its native symbol.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_UIntCollection__SWIG_1")]
  public static extern IntPtr new_std_UIntCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Clear")]
  public static extern void std_UIntCollection_Clear(HandleRef jarg1);

  /// <summary>
  /// Elements cross by value as plain uint with no conversion, so each Add costs one native
  /// transition. AddRange instead passes a whole second collection handle in a single call.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Add")]
  public static extern void std_UIntCollection_Add(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Size and capacity come back as 32-bit uint, while every index parameter in this group is int.
  /// A count above int.MaxValue (2,147,483,647) can be reported here but cannot be reached through
  /// any index argument.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_size")]
  public static extern uint std_UIntCollection_size(HandleRef jarg1);

  /// <summary>
  /// The bool return uses default P/Invoke bool marshalling: a 4-byte value where any nonzero
  /// result reads as true.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_empty")]
  public static extern bool std_UIntCollection_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_capacity")]
  public static extern uint std_UIntCollection_capacity(HandleRef jarg1);

  /// <summary>
  /// The requested capacity crosses as uint, and this declaration makes no managed check, so limits
  /// and allocation failures are handled natively. The only route shown here for a native error to
  /// reach managed code is through the callbacks registered at the top of this class.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_reserve")]
  public static extern void std_UIntCollection_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Third constructor overload, taking one int that is passed unchanged. A negative value reaches
  /// native code as is, since nothing on the managed side validates it.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_UIntCollection__SWIG_2")]
  public static extern IntPtr new_std_UIntCollection__SWIG_2(int jarg1);

  /// <summary>
  /// getitemcopy and getitem have the same managed signature and both return uint by value, so for
  /// this element type either one gives the caller a copy. The int index is not range-checked on
  /// the managed side.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_getitemcopy")]
  public static extern uint std_UIntCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_getitem")]
  public static extern uint std_UIntCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Writes one element by handle and int index. The uint is copied into the call by value, so
  /// later changes to a managed variable do not affect the stored element.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_setitem")]
  public static extern void std_UIntCollection_setitem(HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Both collections are passed as HandleRef, so both stay reachable for the duration of the call.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_AddRange")]
  public static extern void std_UIntCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Returns its result as a raw IntPtr. As with the constructors, the marshaller attaches no
  /// lifetime to it, so whoever wraps the pointer decides when the delete export is called. The two
  /// int arguments are passed through without managed checks.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_GetRange")]
  public static extern IntPtr std_UIntCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Insert")]
  public static extern void std_UIntCollection_Insert(HandleRef jarg1, int jarg2, uint jarg3);

  /// <summary>
  /// Takes the target handle, an int position and a source collection handle. Both collections stay
  /// reachable during the call because both travel as HandleRef; the int position carries no
  /// reference.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_InsertRange")]
  public static extern void std_UIntCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_RemoveAt")]
  public static extern void std_UIntCollection_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// RemoveRange passes two ints after the handle. Any bounds checking on them happens, if at all,
  /// in native code.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_RemoveRange")]
  public static extern void std_UIntCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes no collection handle. For this value element type the element itself travels as a uint,
  /// followed by an int count, and an IntPtr comes back. The collections of native objects further
  /// down pass their element as a HandleRef instead.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Repeat")]
  public static extern IntPtr std_UIntCollection_Repeat(uint jarg1, int jarg2);

  /// <summary>
  /// Two Reverse exports: __SWIG_0 takes only the handle, and __SWIG_1 adds two ints. Each suffix
  /// is a separate native symbol, so removing one declaration does not affect calls through the
  /// other.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Reverse__SWIG_0")]
  public static extern void std_UIntCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Reverse__SWIG_1")]
  public static extern void std_UIntCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_SetRange")]
  public static extern void std_UIntCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove each take the value to search for as a uint by
  /// value. IndexOf and LastIndexOf return int, so whatever native code returns for a missing value
  /// must fit a signed 32-bit result.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Contains")]
  public static extern bool std_UIntCollection_Contains(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_IndexOf")]
  public static extern int std_UIntCollection_IndexOf(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_LastIndexOf")]
  public static extern int std_UIntCollection_LastIndexOf(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Remove reports its outcome as a bool under the same 4-byte marshalling as empty.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_UIntCollection_Remove")]
  public static extern bool std_UIntCollection_Remove(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Frees the native collection. The marshaller keeps no record of freed pointers, so a second
  /// delete of the same pointer, or any later call through a HandleRef still holding it, reaches
  /// freed native memory.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_UIntCollection")]
  public static extern void delete_std_UIntCollection(HandleRef jarg1);

  /// <summary>
  /// Same export set as the uint collection but with ulong elements. size, capacity and reserve
  /// still use uint, so only the element values widen to 64 bits.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_ULongCollection__SWIG_0")]
  public static extern IntPtr new_std_ULongCollection__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_ULongCollection__SWIG_1")]
  public static extern IntPtr new_std_ULongCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Clear")]
  public static extern void std_ULongCollection_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Add")]
  public static extern void std_ULongCollection_Add(HandleRef jarg1, ulong jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_size")]
  public static extern uint std_ULongCollection_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_empty")]
  public static extern bool std_ULongCollection_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_capacity")]
  public static extern uint std_ULongCollection_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_reserve")]
  public static extern void std_ULongCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_ULongCollection__SWIG_2")]
  public static extern IntPtr new_std_ULongCollection__SWIG_2(int jarg1);

  /// <summary>
  /// Both getters return ulong by value, copying the element out. The int index has no managed
  /// range check.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_getitemcopy")]
  public static extern ulong std_ULongCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_getitem")]
  public static extern ulong std_ULongCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_setitem")]
  public static extern void std_ULongCollection_setitem(HandleRef jarg1, int jarg2, ulong jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_AddRange")]
  public static extern void std_ULongCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_GetRange")]
  public static extern IntPtr std_ULongCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Insert")]
  public static extern void std_ULongCollection_Insert(HandleRef jarg1, int jarg2, ulong jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_InsertRange")]
  public static extern void std_ULongCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_RemoveAt")]
  public static extern void std_ULongCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_RemoveRange")]
  public static extern void std_ULongCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat passes the ulong element and an int count with no collection handle, mirroring the uint
  /// version.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Repeat")]
  public static extern IntPtr std_ULongCollection_Repeat(ulong jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Reverse__SWIG_0")]
  public static extern void std_ULongCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Reverse__SWIG_1")]
  public static extern void std_ULongCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_SetRange")]
  public static extern void std_ULongCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Contains")]
  public static extern bool std_ULongCollection_Contains(HandleRef jarg1, ulong jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_IndexOf")]
  public static extern int std_ULongCollection_IndexOf(HandleRef jarg1, ulong jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_LastIndexOf")]
  public static extern int std_ULongCollection_LastIndexOf(HandleRef jarg1, ulong jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_ULongCollection_Remove")]
  public static extern bool std_ULongCollection_Remove(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// Frees a ULongCollection. HandleRef is untyped, so passing a pointer that came from any other
  /// native type would not be caught by this declaration.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_ULongCollection")]
  public static extern void delete_std_ULongCollection(HandleRef jarg1);

  /// <summary>
  /// The native image type starts here. Its constructor exports run from __SWIG_0 to __SWIG_5, with
  /// __SWIG_5 declared after delete, and each returns an unowned IntPtr. __SWIG_0 takes no
  /// arguments; the later overloads add handles, raw memory and sizes.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Image__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Image__SWIG_0();

  /// <summary>
  /// __SWIG_1 takes a handle plus two uints, the same type Width and Height return.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Image__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Image__SWIG_1(HandleRef jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// __SWIG_2 hands native code raw memory through an IntPtr, followed by three uints. The
  /// marshaller passes the address as is and copies nothing. A managed buffer behind it must stay
  /// pinned, and any buffer must stay valid for as long as native code may use it.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Image__SWIG_2")]
  public static extern IntPtr new_peak_ipl_Image__SWIG_2(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5);

  /// <summary>
  /// __SWIG_3 and __SWIG_4 repeat __SWIG_1 and __SWIG_2 with one extra trailing ulong, the same
  /// type Timestamp returns.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Image__SWIG_3")]
  public static extern IntPtr new_peak_ipl_Image__SWIG_3(HandleRef jarg1, uint jarg2, uint jarg3, ulong jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Image__SWIG_4")]
  public static extern IntPtr new_peak_ipl_Image__SWIG_4(HandleRef jarg1, IntPtr jarg2, uint jarg3, uint jarg4, uint jarg5, ulong jarg6);

  /// <summary>
  /// Frees a native image. No managed record marks the pointer as freed, so after this call no
  /// HandleRef holding it may be passed to any Image export.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Image")]
  public static extern void delete_peak_ipl_Image(HandleRef jarg1);

  /// <summary>
  /// Constructor overload taking one handle. It is declared after delete, but its position in the
  /// class has no effect on binding, since only the EntryPoint string matters.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Image__SWIG_5")]
  public static extern IntPtr new_peak_ipl_Image__SWIG_5(HandleRef jarg1);

  /// <summary>
  /// Width and Height return uint by value, one native transition each.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Width")]
  public static extern uint peak_ipl_Image_Width(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Height")]
  public static extern uint peak_ipl_Image_Height(HandleRef jarg1);

  /// <summary>
  /// Size returns an IntPtr instead of a value, so the caller gets a native object pointer that
  /// needs a wrapper. Ownership of that pointer is settled outside this declaration, unlike the
  /// plain values Width and Height return.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Size")]
  public static extern IntPtr peak_ipl_Image_Size(HandleRef jarg1);

  /// <summary>
  /// Returns a raw address that native code computes from two uint arguments. Nothing in managed
  /// code ties that address to the image's lifetime, so code that keeps it must also keep the
  /// image's wrapper alive for as long as it uses the address.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_PixelPointer")]
  public static extern IntPtr peak_ipl_Image_PixelPointer(HandleRef jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// ByteCount returns uint, so the reported count tops out at 4,294,967,295.
  /// PixelFormat_CalculateStorageSizeOfPixels returns ulong instead.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ByteCount")]
  public static extern uint peak_ipl_Image_ByteCount(HandleRef jarg1);

  /// <summary>
  /// Returns the image's pixel format as an IntPtr to a native object, not as the int that
  /// PixelFormat_PixelFormatName returns.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_PixelFormat")]
  public static extern IntPtr peak_ipl_Image_PixelFormat(HandleRef jarg1);

  /// <summary>
  /// Data returns a raw IntPtr. As with PixelPointer, nothing on the managed side keeps the image
  /// alive on its behalf.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Data")]
  public static extern IntPtr peak_ipl_Image_Data(HandleRef jarg1);

  /// <summary>
  /// Four ConvertTo exports: __SWIG_0 and __SWIG_1 take two handles, and __SWIG_0 adds an int.
  /// Trailing int arguments in this file cross as plain 32-bit values. An enum-typed argument must
  /// be cast to int by the caller and is not range-checked on the managed side.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertTo__SWIG_0")]
  public static extern IntPtr peak_ipl_Image_ConvertTo__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertTo__SWIG_1")]
  public static extern IntPtr peak_ipl_Image_ConvertTo__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// __SWIG_2 and __SWIG_3 insert an IntPtr and a uint after the two handles, and __SWIG_2 keeps
  /// the trailing int. Memory behind that IntPtr must stay valid, and pinned if managed, until the
  /// call returns.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertTo__SWIG_2")]
  public static extern IntPtr peak_ipl_Image_ConvertTo__SWIG_2(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, int jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertTo__SWIG_3")]
  public static extern IntPtr peak_ipl_Image_ConvertTo__SWIG_3(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4);

  /// <summary>
  /// Six ConvertToWithFactor exports. __SWIG_0 to __SWIG_2 take two handles followed by two doubles
  /// and an int, two doubles, or one double. __SWIG_3 to __SWIG_5 repeat that pattern with an
  /// IntPtr and a uint inserted after the handles. The doubles cross by value at full 64-bit
  /// precision.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_0")]
  public static extern IntPtr peak_ipl_Image_ConvertToWithFactor__SWIG_0(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4, int jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_1")]
  public static extern IntPtr peak_ipl_Image_ConvertToWithFactor__SWIG_1(HandleRef jarg1, HandleRef jarg2, double jarg3, double jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_2")]
  public static extern IntPtr peak_ipl_Image_ConvertToWithFactor__SWIG_2(HandleRef jarg1, HandleRef jarg2, double jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_3")]
  public static extern IntPtr peak_ipl_Image_ConvertToWithFactor__SWIG_3(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, double jarg5, double jarg6, int jarg7);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_4")]
  public static extern IntPtr peak_ipl_Image_ConvertToWithFactor__SWIG_4(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, double jarg5, double jarg6);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToWithFactor__SWIG_5")]
  public static extern IntPtr peak_ipl_Image_ConvertToWithFactor__SWIG_5(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, double jarg5);

  /// <summary>
  /// Adds a third HandleRef. HandleRef is untyped, so nothing here stops a handle of the wrong
  /// native type from being passed in that position; native code would simply reinterpret its
  /// pointer.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_0")]
  public static extern IntPtr peak_ipl_Image_ConvertToFromInterval__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, int jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_1")]
  public static extern IntPtr peak_ipl_Image_ConvertToFromInterval__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// __SWIG_2 and __SWIG_3 place the IntPtr and uint between the second and third handles rather
  /// than at the end. Their argument order therefore differs from the ConvertTo buffer variants.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_2")]
  public static extern IntPtr peak_ipl_Image_ConvertToFromInterval__SWIG_2(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, HandleRef jarg5, int jarg6);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ConvertToFromInterval__SWIG_3")]
  public static extern IntPtr peak_ipl_Image_ConvertToFromInterval__SWIG_3(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, HandleRef jarg5);

  /// <summary>
  /// Scale __SWIG_0 and __SWIG_2 have identical managed signatures, as do __SWIG_1 and __SWIG_3.
  /// HandleRef hides which native type each export expects for its second argument, so the caller
  /// must pick the entry point that matches the object it passes; the compiler cannot tell them
  /// apart.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Scale__SWIG_0")]
  public static extern IntPtr peak_ipl_Image_Scale__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Scale__SWIG_1")]
  public static extern IntPtr peak_ipl_Image_Scale__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Scale__SWIG_2")]
  public static extern IntPtr peak_ipl_Image_Scale__SWIG_2(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Scale__SWIG_3")]
  public static extern IntPtr peak_ipl_Image_Scale__SWIG_3(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// ScaleInto returns void and takes an IntPtr and a uint after the two handles; __SWIG_0 adds a
  /// trailing int. The caller's memory must stay valid, and pinned if managed, for the whole call.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ScaleInto__SWIG_0")]
  public static extern void peak_ipl_Image_ScaleInto__SWIG_0(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4, int jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_ScaleInto__SWIG_1")]
  public static extern void peak_ipl_Image_ScaleInto__SWIG_1(HandleRef jarg1, HandleRef jarg2, IntPtr jarg3, uint jarg4);

  /// <summary>
  /// Crop __SWIG_0 takes three handles and __SWIG_1 takes two; both return an unowned IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Crop__SWIG_0")]
  public static extern IntPtr peak_ipl_Image_Crop__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Crop__SWIG_1")]
  public static extern IntPtr peak_ipl_Image_Crop__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Clone returns an IntPtr, not the HandleRef it was given, so its result needs a wrapper of its
  /// own, independent of the source image's wrapper.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Clone")]
  public static extern IntPtr peak_ipl_Image_Clone(HandleRef jarg1);

  /// <summary>
  /// Empty returns bool under the default 4-byte marshalling.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Empty")]
  public static extern bool peak_ipl_Image_Empty(HandleRef jarg1);

  /// <summary>
  /// Timestamp returns ulong, the same type as the trailing argument of constructors __SWIG_3 and
  /// __SWIG_4.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_Timestamp")]
  public static extern ulong peak_ipl_Image_Timestamp(HandleRef jarg1);

  /// <summary>
  /// BackendHandle returns a raw IntPtr, and nothing in this declaration records who owns it.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Image_BackendHandle")]
  public static extern IntPtr peak_ipl_Image_BackendHandle(HandleRef jarg1);

  /// <summary>
  /// IntervalDouble has a single constructor export taking two doubles, with no overloads. Start
  /// and End return doubles, and InInterval tests one double; the boundary rule is decided
  /// natively.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_IntervalDouble")]
  public static extern IntPtr new_peak_ipl_IntervalDouble(double jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_IntervalDouble_Start")]
  public static extern double peak_ipl_IntervalDouble_Start(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_IntervalDouble_End")]
  public static extern double peak_ipl_IntervalDouble_End(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_IntervalDouble_InInterval")]
  public static extern bool peak_ipl_IntervalDouble_InInterval(HandleRef jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_IntervalDouble")]
  public static extern void delete_peak_ipl_IntervalDouble(HandleRef jarg1);

  /// <summary>
  /// PixelFormat has three constructor exports: no arguments, one int, and one handle. The int
  /// overload takes a plain 32-bit value, the same type PixelFormatName returns, so a value read
  /// from one can be passed to the other without conversion.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelFormat__SWIG_0")]
  public static extern IntPtr new_peak_ipl_PixelFormat__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelFormat__SWIG_1")]
  public static extern IntPtr new_peak_ipl_PixelFormat__SWIG_1(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_PixelFormat")]
  public static extern void delete_peak_ipl_PixelFormat(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelFormat__SWIG_2")]
  public static extern IntPtr new_peak_ipl_PixelFormat__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Declared to return string with default marshalling. The marshaller copies the native
  /// characters into a managed string and then frees the native buffer with CoTaskMemFree, so the
  /// export must return memory allocated in a way that call can release. The characters are decoded
  /// with the default narrow encoding.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_Name")]
  public static extern string peak_ipl_PixelFormat_Name(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_PixelFormatName")]
  public static extern int peak_ipl_PixelFormat_PixelFormatName(HandleRef jarg1);

  /// <summary>
  /// Channel and bit counts come back as uint by value, one native call per property.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_NumSignificantBitsPerChannel")]
  public static extern uint peak_ipl_PixelFormat_NumSignificantBitsPerChannel(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_NumStorageBitsPerChannel")]
  public static extern uint peak_ipl_PixelFormat_NumStorageBitsPerChannel(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_NumChannels")]
  public static extern uint peak_ipl_PixelFormat_NumChannels(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_MaximumValuePerChannel")]
  public static extern uint peak_ipl_PixelFormat_MaximumValuePerChannel(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_NumSignificantBitsPerPixel")]
  public static extern uint peak_ipl_PixelFormat_NumSignificantBitsPerPixel(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_NumStorageBitsPerPixel")]
  public static extern uint peak_ipl_PixelFormat_NumStorageBitsPerPixel(HandleRef jarg1);

  /// <summary>
  /// Endianness returns a plain int; mapping it to an enum is left to the caller.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_Endianness")]
  public static extern int peak_ipl_PixelFormat_Endianness(HandleRef jarg1);

  /// <summary>
  /// Takes and returns ulong, so pixel counts and sizes here are 64-bit even though Image_ByteCount
  /// reports uint.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_CalculateStorageSizeOfPixels")]
  public static extern ulong peak_ipl_PixelFormat_CalculateStorageSizeOfPixels(HandleRef jarg1, ulong jarg2);

  /// <summary>
  /// The Is… queries each return bool under default 4-byte marshalling, one native call per query.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_IsPacked")]
  public static extern bool peak_ipl_PixelFormat_IsPacked(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_IsBayered")]
  public static extern bool peak_ipl_PixelFormat_IsBayered(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_IsYUV")]
  public static extern bool peak_ipl_PixelFormat_IsYUV(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_IsCoord3D")]
  public static extern bool peak_ipl_PixelFormat_IsCoord3D(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_IsFloat")]
  public static extern bool peak_ipl_PixelFormat_IsFloat(HandleRef jarg1);

  /// <summary>
  /// BayerPattern returns int, like Endianness.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelFormat_BayerPattern")]
  public static extern int peak_ipl_PixelFormat_BayerPattern(HandleRef jarg1);

  /// <summary>
  /// A collection whose elements are native objects rather than numbers. Add, Insert, setitem and
  /// Repeat take the element as a HandleRef, and both getters return IntPtr. With object elements,
  /// getitem and getitemcopy can differ in what the returned pointer refers to. A wrapper must know
  /// which one it called before deciding whether to delete the result.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_PixelLineChannelCollection__SWIG_0")]
  public static extern IntPtr new_std_PixelLineChannelCollection__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_PixelLineChannelCollection__SWIG_1")]
  public static extern IntPtr new_std_PixelLineChannelCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_Clear")]
  public static extern void std_PixelLineChannelCollection_Clear(HandleRef jarg1);

  /// <summary>
  /// The element travels as a HandleRef, so the managed object paired with it stays reachable
  /// during the call. Whether native code stores a copy or the pointer itself is decided natively.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_Add")]
  public static extern void std_PixelLineChannelCollection_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_size")]
  public static extern uint std_PixelLineChannelCollection_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_empty")]
  public static extern bool std_PixelLineChannelCollection_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_capacity")]
  public static extern uint std_PixelLineChannelCollection_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_reserve")]
  public static extern void std_PixelLineChannelCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_PixelLineChannelCollection__SWIG_2")]
  public static extern IntPtr new_std_PixelLineChannelCollection__SWIG_2(int jarg1);

  /// <summary>
  /// Returns an IntPtr rather than a value. The marshaller records no ownership, so any decision to
  /// delete it rests with the wrapper.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_getitemcopy")]
  public static extern IntPtr std_PixelLineChannelCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_getitem")]
  public static extern IntPtr std_PixelLineChannelCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_setitem")]
  public static extern void std_PixelLineChannelCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_AddRange")]
  public static extern void std_PixelLineChannelCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_GetRange")]
  public static extern IntPtr std_PixelLineChannelCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_Insert")]
  public static extern void std_PixelLineChannelCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_InsertRange")]
  public static extern void std_PixelLineChannelCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_RemoveAt")]
  public static extern void std_PixelLineChannelCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_RemoveRange")]
  public static extern void std_PixelLineChannelCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat here takes its element as a HandleRef plus an int count, unlike the value collections,
  /// where the element crosses directly.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_Repeat")]
  public static extern IntPtr std_PixelLineChannelCollection_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_Reverse__SWIG_0")]
  public static extern void std_PixelLineChannelCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_Reverse__SWIG_1")]
  public static extern void std_PixelLineChannelCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelLineChannelCollection_SetRange")]
  public static extern void std_PixelLineChannelCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_PixelLineChannelCollection")]
  public static extern void delete_std_PixelLineChannelCollection(HandleRef jarg1);

  /// <summary>
  /// Values_set passes a collection handle into the channel, and Values_get returns an IntPtr for
  /// the same field. The getter's pointer carries no managed ownership record.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelLine_Channel_Values_set")]
  public static extern void peak_ipl_PixelLine_Channel_Values_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelLine_Channel_Values_get")]
  public static extern IntPtr peak_ipl_PixelLine_Channel_Values_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelLine_Channel")]
  public static extern IntPtr new_peak_ipl_PixelLine_Channel();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_PixelLine_Channel")]
  public static extern void delete_peak_ipl_PixelLine_Channel(HandleRef jarg1);

  /// <summary>
  /// PixelLine __SWIG_0 takes a handle, an int and a uint; __SWIG_1 takes one handle.
  /// PixelFormatName and Orientation return int, Offset returns uint, and Channels returns an
  /// IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelLine__SWIG_0")]
  public static extern IntPtr new_peak_ipl_PixelLine__SWIG_0(HandleRef jarg1, int jarg2, uint jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_PixelLine")]
  public static extern void delete_peak_ipl_PixelLine(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelLine__SWIG_1")]
  public static extern IntPtr new_peak_ipl_PixelLine__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelLine_PixelFormatName")]
  public static extern int peak_ipl_PixelLine_PixelFormatName(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelLine_Orientation")]
  public static extern int peak_ipl_PixelLine_Orientation(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelLine_Offset")]
  public static extern uint peak_ipl_PixelLine_Offset(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelLine_Channels")]
  public static extern IntPtr peak_ipl_PixelLine_Channels(HandleRef jarg1);

  /// <summary>
  /// PixelRow and PixelColumn each have one constructor taking a handle and a uint, another taking
  /// a single handle, and their own delete exports.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelRow__SWIG_0")]
  public static extern IntPtr new_peak_ipl_PixelRow__SWIG_0(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_PixelRow")]
  public static extern void delete_peak_ipl_PixelRow(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelRow__SWIG_1")]
  public static extern IntPtr new_peak_ipl_PixelRow__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelColumn__SWIG_0")]
  public static extern IntPtr new_peak_ipl_PixelColumn__SWIG_0(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_PixelColumn")]
  public static extern void delete_peak_ipl_PixelColumn(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_PixelColumn__SWIG_1")]
  public static extern IntPtr new_peak_ipl_PixelColumn__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Size2D exposes its two fields through separate set and get exports. Reading width and height
  /// costs two native transitions, and nothing makes the pair of reads atomic.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Size2D_width_set")]
  public static extern void peak_ipl_Size2D_width_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Size2D_width_get")]
  public static extern uint peak_ipl_Size2D_width_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Size2D_height_set")]
  public static extern void peak_ipl_Size2D_height_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Size2D_height_get")]
  public static extern uint peak_ipl_Size2D_height_get(HandleRef jarg1);

  /// <summary>
  /// A Size2D can be created two ways: Size2D_New with two uints, or the parameterless
  /// new_peak_ipl_Size2D. Both return an unowned IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Size2D_New")]
  public static extern IntPtr peak_ipl_Size2D_New(uint jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Size2D")]
  public static extern IntPtr new_peak_ipl_Size2D();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Size2D")]
  public static extern void delete_peak_ipl_Size2D(HandleRef jarg1);

  /// <summary>
  /// Point2D repeats the Size2D pattern with x and y fields, each a uint with its own set and get
  /// export.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Point2D_x_set")]
  public static extern void peak_ipl_Point2D_x_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Point2D_x_get")]
  public static extern uint peak_ipl_Point2D_x_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Point2D_y_set")]
  public static extern void peak_ipl_Point2D_y_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Point2D_y_get")]
  public static extern uint peak_ipl_Point2D_y_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Point2D_New")]
  public static extern IntPtr peak_ipl_Point2D_New(uint jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Point2D")]
  public static extern IntPtr new_peak_ipl_Point2D();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Point2D")]
  public static extern void delete_peak_ipl_Point2D(HandleRef jarg1);

  /// <summary>
  /// ScaleFactor follows the same pattern with double fields, again one native call per field
  /// access.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ScaleFactor_x_set")]
  public static extern void peak_ipl_ScaleFactor_x_set(HandleRef jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ScaleFactor_x_get")]
  public static extern double peak_ipl_ScaleFactor_x_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ScaleFactor_y_set")]
  public static extern void peak_ipl_ScaleFactor_y_set(HandleRef jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ScaleFactor_y_get")]
  public static extern double peak_ipl_ScaleFactor_y_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ScaleFactor_New")]
  public static extern IntPtr peak_ipl_ScaleFactor_New(double jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ScaleFactor")]
  public static extern IntPtr new_peak_ipl_ScaleFactor();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ScaleFactor")]
  public static extern void delete_peak_ipl_ScaleFactor(HandleRef jarg1);

  /// <summary>
  /// Version_t has three uint fields with separate set and get exports, plus a ToString export.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_major_set")]
  public static extern void peak_ipl_Version_t_major_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_major_get")]
  public static extern uint peak_ipl_Version_t_major_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_minor_set")]
  public static extern void peak_ipl_Version_t_minor_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_minor_get")]
  public static extern uint peak_ipl_Version_t_minor_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_subminor_set")]
  public static extern void peak_ipl_Version_t_subminor_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_subminor_get")]
  public static extern uint peak_ipl_Version_t_subminor_get(HandleRef jarg1);

  /// <summary>
  /// Returns string with default marshalling, so the CoTaskMemFree rule described for
  /// PixelFormat_Name applies here too.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Version_t_ToString")]
  public static extern string peak_ipl_Version_t_ToString(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Version_t")]
  public static extern IntPtr new_peak_ipl_Version_t();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Version_t")]
  public static extern void delete_peak_ipl_Version_t(HandleRef jarg1);

  /// <summary>
  /// The Library exports take no handle, so they act on state that is not tied to any wrapper
  /// object. Version returns an IntPtr whose ownership this declaration does not record.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_Version")]
  public static extern IntPtr peak_ipl_Library_Version();

  /// <summary>
  /// MaxConcurrentThreads and its setter pass a uint by value, and no managed check limits the
  /// value set.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_MaxConcurrentThreads")]
  public static extern uint peak_ipl_Library_MaxConcurrentThreads();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_SetMaxConcurrentThreads")]
  public static extern void peak_ipl_Library_SetMaxConcurrentThreads(uint jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_MultiThreadingEnabled")]
  public static extern bool peak_ipl_Library_MultiThreadingEnabled();

  /// <summary>
  /// The bool argument crosses with default 4-byte marshalling: true as 1, false as 0.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_SetMultiThreadingEnabled")]
  public static extern void peak_ipl_Library_SetMultiThreadingEnabled(bool jarg1);

  /// <summary>
  /// SIMDEnabled and its setter follow the same get and set pairing as the multithreading exports.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_SIMDEnabled")]
  public static extern bool peak_ipl_Library_SIMDEnabled();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Library_SetSIMDEnabled")]
  public static extern void peak_ipl_Library_SetSIMDEnabled(bool jarg1);

  /// <summary>
  /// A fixed-size float array. It has no Add, Insert or reserve exports, only size, empty, Fill,
  /// Swap and indexed access, so its length cannot change through these declarations.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_FloatArray9__SWIG_0")]
  public static extern IntPtr new_std_FloatArray9__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_FloatArray9__SWIG_1")]
  public static extern IntPtr new_std_FloatArray9__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_size")]
  public static extern uint std_FloatArray9_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_empty")]
  public static extern bool std_FloatArray9_empty(HandleRef jarg1);

  /// <summary>
  /// Fill passes a single float by value to native code.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_Fill")]
  public static extern void std_FloatArray9_Fill(HandleRef jarg1, float jarg2);

  /// <summary>
  /// Swap takes two handles, so both arrays stay reachable during the call.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_Swap")]
  public static extern void std_FloatArray9_Swap(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Both getters return float by value with an unchecked int index; setitem writes one float.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_getitemcopy")]
  public static extern float std_FloatArray9_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_getitem")]
  public static extern float std_FloatArray9_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_setitem")]
  public static extern void std_FloatArray9_setitem(HandleRef jarg1, int jarg2, float jarg3);

  /// <summary>
  /// The Reverse overloads cover the whole array, or a part given by two ints.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_Reverse__SWIG_0")]
  public static extern void std_FloatArray9_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_FloatArray9_Reverse__SWIG_1")]
  public static extern void std_FloatArray9_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_FloatArray9")]
  public static extern void delete_std_FloatArray9(HandleRef jarg1);

  /// <summary>
  /// Nine floats go by position. The setters and getters below name the fields factorRR through
  /// factorBB, but the native constructor decides which position fills which field. Check that
  /// mapping before reordering these arguments.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_0")]
  public static extern IntPtr new_peak_ipl_ColorCorrectionFactors__SWIG_0(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7, float jarg8, float jarg9);

  /// <summary>
  /// __SWIG_1 and __SWIG_3 share the signature of one HandleRef, so the caller must pick the export
  /// that matches the object it passes. __SWIG_2 takes no arguments.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_1")]
  public static extern IntPtr new_peak_ipl_ColorCorrectionFactors__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_2")]
  public static extern IntPtr new_peak_ipl_ColorCorrectionFactors__SWIG_2();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ColorCorrectionFactors")]
  public static extern void delete_peak_ipl_ColorCorrectionFactors(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ColorCorrectionFactors__SWIG_3")]
  public static extern IntPtr new_peak_ipl_ColorCorrectionFactors__SWIG_3(HandleRef jarg1);

  /// <summary>
  /// Identity takes no handle and returns an unowned IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_Identity")]
  public static extern IntPtr peak_ipl_ColorCorrectionFactors_Identity();

  /// <summary>
  /// AsArray returns an IntPtr rather than a managed array, so this call makes no managed copy of
  /// the values.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_AsArray")]
  public static extern IntPtr peak_ipl_ColorCorrectionFactors_AsArray(HandleRef jarg1);

  /// <summary>
  /// Each of the nine factors has its own float set and get export. Setting all nine one at a time
  /// costs nine native calls, against one call for the nine-float constructor.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorRR_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorRR_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorRR_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorRR_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorGR_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorGR_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorGR_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorGR_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorBR_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorBR_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorBR_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorBR_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorRG_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorRG_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorRG_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorRG_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorGG_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorGG_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorGG_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorGG_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorBG_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorBG_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorBG_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorBG_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorRB_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorRB_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorRB_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorRB_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorGB_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorGB_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorGB_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorGB_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorBB_set")]
  public static extern void peak_ipl_ColorCorrectionFactors_factorBB_set(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrectionFactors_factorBB_get")]
  public static extern float peak_ipl_ColorCorrectionFactors_factorBB_get(HandleRef jarg1);

  /// <summary>
  /// ChromaticAdapter has a parameterless constructor, a handle constructor, int get and set pairs
  /// for TargetColorSpace and AdaptionAlgorithm, and TemperatureRange returning an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ChromaticAdapter__SWIG_0")]
  public static extern IntPtr new_peak_ipl_ChromaticAdapter__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ChromaticAdapter")]
  public static extern void delete_peak_ipl_ChromaticAdapter(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ChromaticAdapter__SWIG_1")]
  public static extern IntPtr new_peak_ipl_ChromaticAdapter__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_TargetColorSpace")]
  public static extern int peak_ipl_ChromaticAdapter_TargetColorSpace(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_SetTargetColorSpace")]
  public static extern void peak_ipl_ChromaticAdapter_SetTargetColorSpace(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_AdaptionAlgorithm")]
  public static extern int peak_ipl_ChromaticAdapter_AdaptionAlgorithm(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_SetAdaptionAlgorithm")]
  public static extern void peak_ipl_ChromaticAdapter_SetAdaptionAlgorithm(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_TemperatureRange")]
  public static extern IntPtr peak_ipl_ChromaticAdapter_TemperatureRange(HandleRef jarg1);

  /// <summary>
  /// The __SWIG_0 overload passes a uint and an extra handle, while __SWIG_1 passes only the uint.
  /// Both return an unowned IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_0")]
  public static extern IntPtr peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_0(HandleRef jarg1, uint jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_1")]
  public static extern IntPtr peak_ipl_ChromaticAdapter_CalculateColorCorrectionMatrix__SWIG_1(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// ColorCorrector has two constructors, a factors setter taking a handle, a factors getter
  /// returning IntPtr, and a float saturation value with minimum and maximum getters.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ColorCorrector__SWIG_0")]
  public static extern IntPtr new_peak_ipl_ColorCorrector__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ColorCorrector")]
  public static extern void delete_peak_ipl_ColorCorrector(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ColorCorrector__SWIG_1")]
  public static extern IntPtr new_peak_ipl_ColorCorrector__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_SetColorCorrectionFactors")]
  public static extern void peak_ipl_ColorCorrector_SetColorCorrectionFactors(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_ColorCorrectionFactors")]
  public static extern IntPtr peak_ipl_ColorCorrector_ColorCorrectionFactors(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_Saturation")]
  public static extern float peak_ipl_ColorCorrector_Saturation(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_SaturationMin")]
  public static extern float peak_ipl_ColorCorrector_SaturationMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_SaturationMax")]
  public static extern float peak_ipl_ColorCorrector_SaturationMax(HandleRef jarg1);

  /// <summary>
  /// SetSaturation passes a float with no managed range check. SaturationMin and SaturationMax are
  /// separate native calls.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_SetSaturation")]
  public static extern void peak_ipl_ColorCorrector_SetSaturation(HandleRef jarg1, float jarg2);

  /// <summary>
  /// ApplyChromaticAdaption takes a second handle and a uint and returns nothing.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_ApplyChromaticAdaption")]
  public static extern void peak_ipl_ColorCorrector_ApplyChromaticAdaption(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// IsPixelFormatSupported takes the pixel format as int, the same type
  /// PixelFormat_PixelFormatName returns.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_IsPixelFormatSupported")]
  public static extern bool peak_ipl_ColorCorrector_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// ProcessInPlace returns nothing, whereas Process returns an IntPtr that needs a wrapper of its
  /// own. They are separate exports, not one export with a flag.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_ProcessInPlace")]
  public static extern void peak_ipl_ColorCorrector_ProcessInPlace(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ColorCorrector_Process")]
  public static extern IntPtr peak_ipl_ColorCorrector_Process(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// GammaCorrector follows ColorCorrector's layout: a float value with minimum and maximum
  /// getters, a digital-black value with its own bounds, a format check, and the two processing
  /// exports.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_GammaCorrector__SWIG_0")]
  public static extern IntPtr new_peak_ipl_GammaCorrector__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_GammaCorrector")]
  public static extern void delete_peak_ipl_GammaCorrector(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_GammaCorrector__SWIG_1")]
  public static extern IntPtr new_peak_ipl_GammaCorrector__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// The gamma value crosses as a float with no managed bounds check.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_SetGammaCorrectionValue")]
  public static extern void peak_ipl_GammaCorrector_SetGammaCorrectionValue(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_GammaCorrectionValue")]
  public static extern float peak_ipl_GammaCorrector_GammaCorrectionValue(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_GammaCorrectionMin")]
  public static extern float peak_ipl_GammaCorrector_GammaCorrectionMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_GammaCorrectionMax")]
  public static extern float peak_ipl_GammaCorrector_GammaCorrectionMax(HandleRef jarg1);

  /// <summary>
  /// Digital black has its own setter, getter and bound getters, each a separate native call.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_SetDigitalBlack")]
  public static extern void peak_ipl_GammaCorrector_SetDigitalBlack(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_DigitalBlack")]
  public static extern float peak_ipl_GammaCorrector_DigitalBlack(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_DigitalBlackMin")]
  public static extern float peak_ipl_GammaCorrector_DigitalBlackMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_DigitalBlackMax")]
  public static extern float peak_ipl_GammaCorrector_DigitalBlackMax(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_IsPixelFormatSupported")]
  public static extern bool peak_ipl_GammaCorrector_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_ProcessInPlace")]
  public static extern void peak_ipl_GammaCorrector_ProcessInPlace(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_GammaCorrector_Process")]
  public static extern IntPtr peak_ipl_GammaCorrector_Process(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Collection of native histogram channels. As in the pixel-line channel collection, elements
  /// travel as HandleRef and both getters return IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_HistogramChannelCollection__SWIG_0")]
  public static extern IntPtr new_std_HistogramChannelCollection__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_HistogramChannelCollection__SWIG_1")]
  public static extern IntPtr new_std_HistogramChannelCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_Clear")]
  public static extern void std_HistogramChannelCollection_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_Add")]
  public static extern void std_HistogramChannelCollection_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_size")]
  public static extern uint std_HistogramChannelCollection_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_empty")]
  public static extern bool std_HistogramChannelCollection_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_capacity")]
  public static extern uint std_HistogramChannelCollection_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_reserve")]
  public static extern void std_HistogramChannelCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_HistogramChannelCollection__SWIG_2")]
  public static extern IntPtr new_std_HistogramChannelCollection__SWIG_2(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_getitemcopy")]
  public static extern IntPtr std_HistogramChannelCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_getitem")]
  public static extern IntPtr std_HistogramChannelCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_setitem")]
  public static extern void std_HistogramChannelCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_AddRange")]
  public static extern void std_HistogramChannelCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_GetRange")]
  public static extern IntPtr std_HistogramChannelCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_Insert")]
  public static extern void std_HistogramChannelCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_InsertRange")]
  public static extern void std_HistogramChannelCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_RemoveAt")]
  public static extern void std_HistogramChannelCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_RemoveRange")]
  public static extern void std_HistogramChannelCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_Repeat")]
  public static extern IntPtr std_HistogramChannelCollection_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_Reverse__SWIG_0")]
  public static extern void std_HistogramChannelCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_Reverse__SWIG_1")]
  public static extern void std_HistogramChannelCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_HistogramChannelCollection_SetRange")]
  public static extern void std_HistogramChannelCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_HistogramChannelCollection")]
  public static extern void delete_std_HistogramChannelCollection(HandleRef jarg1);

  /// <summary>
  /// PixelSum and PixelCount use ulong, so sums and counts are 64-bit. Bins is set from a handle
  /// and read back as an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_HistogramChannel_PixelSum_set")]
  public static extern void peak_ipl_Histogram_HistogramChannel_PixelSum_set(HandleRef jarg1, ulong jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_HistogramChannel_PixelSum_get")]
  public static extern ulong peak_ipl_Histogram_HistogramChannel_PixelSum_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_HistogramChannel_PixelCount_set")]
  public static extern void peak_ipl_Histogram_HistogramChannel_PixelCount_set(HandleRef jarg1, ulong jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_HistogramChannel_PixelCount_get")]
  public static extern ulong peak_ipl_Histogram_HistogramChannel_PixelCount_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_HistogramChannel_Bins_set")]
  public static extern void peak_ipl_Histogram_HistogramChannel_Bins_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_HistogramChannel_Bins_get")]
  public static extern IntPtr peak_ipl_Histogram_HistogramChannel_Bins_get(HandleRef jarg1);

  /// <summary>
  /// HistogramChannel has only a parameterless constructor and a delete.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Histogram_HistogramChannel")]
  public static extern IntPtr new_peak_ipl_Histogram_HistogramChannel();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Histogram_HistogramChannel")]
  public static extern void delete_peak_ipl_Histogram_HistogramChannel(HandleRef jarg1);

  /// <summary>
  /// Histogram has no parameterless constructor export. __SWIG_0 and __SWIG_1 each take one handle
  /// and have identical managed signatures.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Histogram__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Histogram__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Histogram")]
  public static extern void delete_peak_ipl_Histogram(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Histogram__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Histogram__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// PixelFormat and Channels both return an IntPtr with no ownership recorded.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_PixelFormat")]
  public static extern IntPtr peak_ipl_Histogram_PixelFormat(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Histogram_Channels")]
  public static extern IntPtr peak_ipl_Histogram_Channels(HandleRef jarg1);

  /// <summary>
  /// Collection of Point2D objects, using the element-as-HandleRef layout.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_Point2DCollection__SWIG_0")]
  public static extern IntPtr new_std_Point2DCollection__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_Point2DCollection__SWIG_1")]
  public static extern IntPtr new_std_Point2DCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_Clear")]
  public static extern void std_Point2DCollection_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_Add")]
  public static extern void std_Point2DCollection_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_size")]
  public static extern uint std_Point2DCollection_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_empty")]
  public static extern bool std_Point2DCollection_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_capacity")]
  public static extern uint std_Point2DCollection_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_reserve")]
  public static extern void std_Point2DCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_Point2DCollection__SWIG_2")]
  public static extern IntPtr new_std_Point2DCollection__SWIG_2(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_getitemcopy")]
  public static extern IntPtr std_Point2DCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_getitem")]
  public static extern IntPtr std_Point2DCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_setitem")]
  public static extern void std_Point2DCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_AddRange")]
  public static extern void std_Point2DCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_GetRange")]
  public static extern IntPtr std_Point2DCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_Insert")]
  public static extern void std_Point2DCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_InsertRange")]
  public static extern void std_Point2DCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_RemoveAt")]
  public static extern void std_Point2DCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_RemoveRange")]
  public static extern void std_Point2DCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes a point handle and an int count.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_Repeat")]
  public static extern IntPtr std_Point2DCollection_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_Reverse__SWIG_0")]
  public static extern void std_Point2DCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_Reverse__SWIG_1")]
  public static extern void std_Point2DCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_Point2DCollection_SetRange")]
  public static extern void std_Point2DCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_Point2DCollection")]
  public static extern void delete_std_Point2DCollection(HandleRef jarg1);

  /// <summary>
  /// HotpixelCorrection exposes a sensitivity and a gain factor, each with two setter overloads:
  /// one taking a value and one taking only the handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_HotpixelCorrection__SWIG_0")]
  public static extern IntPtr new_peak_ipl_HotpixelCorrection__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_HotpixelCorrection")]
  public static extern void delete_peak_ipl_HotpixelCorrection(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_HotpixelCorrection__SWIG_1")]
  public static extern IntPtr new_peak_ipl_HotpixelCorrection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_0")]
  public static extern void peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_0(HandleRef jarg1, int jarg2);

  /// <summary>
  /// This SetSensitivity overload passes no value at all; what it sets is decided natively.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_1")]
  public static extern void peak_ipl_HotpixelCorrection_SetSensitivity__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_Sensitivity")]
  public static extern int peak_ipl_HotpixelCorrection_Sensitivity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_0")]
  public static extern void peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_0(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_1")]
  public static extern void peak_ipl_HotpixelCorrection_SetGainFactorPercent__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// GainFactorPercent returns uint, so the value read back cannot be negative.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_GainFactorPercent")]
  public static extern uint peak_ipl_HotpixelCorrection_GainFactorPercent(HandleRef jarg1);

  /// <summary>
  /// Detect takes one image handle and returns an IntPtr. Correct and CorrectInPlace take three
  /// handles and also return IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_Detect")]
  public static extern IntPtr peak_ipl_HotpixelCorrection_Detect(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_Correct")]
  public static extern IntPtr peak_ipl_HotpixelCorrection_Correct(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_CorrectInPlace")]
  public static extern IntPtr peak_ipl_HotpixelCorrection_CorrectInPlace(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// The adaptive variants take only the corrector and one more handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_CorrectAdaptive")]
  public static extern IntPtr peak_ipl_HotpixelCorrection_CorrectAdaptive(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_HotpixelCorrection_CorrectAdaptiveInPlace")]
  public static extern IntPtr peak_ipl_HotpixelCorrection_CorrectAdaptiveInPlace(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// PixelFormatCollection stores its elements as int, the same type the pixel format exports use,
  /// so elements cross by value with no wrapper objects involved.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_PixelFormatCollection__SWIG_0")]
  public static extern IntPtr new_std_PixelFormatCollection__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_PixelFormatCollection__SWIG_1")]
  public static extern IntPtr new_std_PixelFormatCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_Clear")]
  public static extern void std_PixelFormatCollection_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_Add")]
  public static extern void std_PixelFormatCollection_Add(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_size")]
  public static extern uint std_PixelFormatCollection_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_empty")]
  public static extern bool std_PixelFormatCollection_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_capacity")]
  public static extern uint std_PixelFormatCollection_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_reserve")]
  public static extern void std_PixelFormatCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_PixelFormatCollection__SWIG_2")]
  public static extern IntPtr new_std_PixelFormatCollection__SWIG_2(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_getitemcopy")]
  public static extern int std_PixelFormatCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_getitem")]
  public static extern int std_PixelFormatCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_setitem")]
  public static extern void std_PixelFormatCollection_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_AddRange")]
  public static extern void std_PixelFormatCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_GetRange")]
  public static extern IntPtr std_PixelFormatCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_Insert")]
  public static extern void std_PixelFormatCollection_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_InsertRange")]
  public static extern void std_PixelFormatCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_RemoveAt")]
  public static extern void std_PixelFormatCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_RemoveRange")]
  public static extern void std_PixelFormatCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat passes the int element directly, with an int count.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_Repeat")]
  public static extern IntPtr std_PixelFormatCollection_Repeat(int jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_Reverse__SWIG_0")]
  public static extern void std_PixelFormatCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_Reverse__SWIG_1")]
  public static extern void std_PixelFormatCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_PixelFormatCollection_SetRange")]
  public static extern void std_PixelFormatCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_PixelFormatCollection")]
  public static extern void delete_std_PixelFormatCollection(HandleRef jarg1);

  /// <summary>
  /// ImageConverter constructors: __SWIG_0 with no arguments, __SWIG_1 with one handle, and
  /// __SWIG_3 and __SWIG_4 with two handles followed by three or two uints.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageConverter__SWIG_0")]
  public static extern IntPtr new_peak_ipl_ImageConverter__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ImageConverter")]
  public static extern void delete_peak_ipl_ImageConverter(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageConverter__SWIG_1")]
  public static extern IntPtr new_peak_ipl_ImageConverter__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageConverter__SWIG_3")]
  public static extern IntPtr new_peak_ipl_ImageConverter__SWIG_3(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4, uint jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageConverter__SWIG_4")]
  public static extern IntPtr new_peak_ipl_ImageConverter__SWIG_4(HandleRef jarg1, HandleRef jarg2, uint jarg3, uint jarg4);

  /// <summary>
  /// PreAllocateConversion mirrors the constructor argument pattern with the converter handle in
  /// front: three handles followed by three or two uints.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_PreAllocateConversion__SWIG_0")]
  public static extern void peak_ipl_ImageConverter_PreAllocateConversion__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, uint jarg5, uint jarg6);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_PreAllocateConversion__SWIG_1")]
  public static extern void peak_ipl_ImageConverter_PreAllocateConversion__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4, uint jarg5);

  /// <summary>
  /// ConversionMode and its setter exchange a plain int.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_ConversionMode")]
  public static extern int peak_ipl_ImageConverter_ConversionMode(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_SetConversionMode")]
  public static extern void peak_ipl_ImageConverter_SetConversionMode(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Takes the converter and one more handle and returns an IntPtr rather than a managed list.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_SupportedOutputPixelFormatNames")]
  public static extern IntPtr peak_ipl_ImageConverter_SupportedOutputPixelFormatNames(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// There are eight Convert exports. __SWIG_0 takes three handles, and __SWIG_1 adds an IntPtr and
  /// a uint. __SWIG_2 and __SWIG_3 add two doubles or one, while __SWIG_4 and __SWIG_5 add the
  /// buffer followed by two doubles or one. __SWIG_6 adds a fourth handle, and __SWIG_7 adds the
  /// buffer followed by a handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_0")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Memory behind the IntPtr must stay valid, and pinned if managed, for the whole call. The uint
  /// beside it is passed unchecked.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_1")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, IntPtr jarg4, uint jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_2")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4, double jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_3")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_3(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, double jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_4")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_4(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, IntPtr jarg4, uint jarg5, double jarg6, double jarg7);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_5")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_5(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, IntPtr jarg4, uint jarg5, double jarg6);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_6")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_6(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageConverter_Convert__SWIG_7")]
  public static extern IntPtr peak_ipl_ImageConverter_Convert__SWIG_7(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, IntPtr jarg4, uint jarg5, HandleRef jarg6);

  /// <summary>
  /// ImageTransformer has three Mirror exports that return an IntPtr and three InPlace counterparts
  /// that return nothing.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageTransformer__SWIG_0")]
  public static extern IntPtr new_peak_ipl_ImageTransformer__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ImageTransformer")]
  public static extern void delete_peak_ipl_ImageTransformer(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageTransformer__SWIG_1")]
  public static extern IntPtr new_peak_ipl_ImageTransformer__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_MirrorUpDown")]
  public static extern IntPtr peak_ipl_ImageTransformer_MirrorUpDown(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_MirrorLeftRight")]
  public static extern IntPtr peak_ipl_ImageTransformer_MirrorLeftRight(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_MirrorUpDownLeftRight")]
  public static extern IntPtr peak_ipl_ImageTransformer_MirrorUpDownLeftRight(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_MirrorUpDownInPlace")]
  public static extern void peak_ipl_ImageTransformer_MirrorUpDownInPlace(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_MirrorLeftRightInPlace")]
  public static extern void peak_ipl_ImageTransformer_MirrorLeftRightInPlace(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_MirrorUpDownLeftRightInPlace")]
  public static extern void peak_ipl_ImageTransformer_MirrorUpDownLeftRightInPlace(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Rotate and RotateInPlace take an int after the image handle. Only Rotate returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_Rotate")]
  public static extern IntPtr peak_ipl_ImageTransformer_Rotate(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageTransformer_RotateInPlace")]
  public static extern void peak_ipl_ImageTransformer_RotateInPlace(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// The path crosses as LPWStr. The marshaller makes a temporary null-terminated UTF-16 copy that
  /// lives only for the call, so native code may not keep that pointer afterwards. A null path
  /// arrives as a null pointer. Read takes no reader handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageReader_Read__SWIG_0")]
  public static extern IntPtr peak_ipl_ImageReader_Read__SWIG_0([MarshalAs(UnmanagedType.LPWStr)] string jarg1);

  /// <summary>
  /// The second overload adds a handle after the path.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageReader_Read__SWIG_1")]
  public static extern IntPtr peak_ipl_ImageReader_Read__SWIG_1([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ImageReader")]
  public static extern void delete_peak_ipl_ImageReader(HandleRef jarg1);

  /// <summary>
  /// PNGParameter and JPEGParameter each hold a single uint Quality field with set and get exports,
  /// and no managed check limits the value.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageWriter_PNGParameter")]
  public static extern IntPtr new_peak_ipl_ImageWriter_PNGParameter();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_PNGParameter_Quality_set")]
  public static extern void peak_ipl_ImageWriter_PNGParameter_Quality_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_PNGParameter_Quality_get")]
  public static extern uint peak_ipl_ImageWriter_PNGParameter_Quality_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ImageWriter_PNGParameter")]
  public static extern void delete_peak_ipl_ImageWriter_PNGParameter(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_ImageWriter_JPEGParameter")]
  public static extern IntPtr new_peak_ipl_ImageWriter_JPEGParameter();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_JPEGParameter_Quality_set")]
  public static extern void peak_ipl_ImageWriter_JPEGParameter_Quality_set(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_JPEGParameter_Quality_get")]
  public static extern uint peak_ipl_ImageWriter_JPEGParameter_Quality_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ImageWriter_JPEGParameter")]
  public static extern void delete_peak_ipl_ImageWriter_JPEGParameter(HandleRef jarg1);

  /// <summary>
  /// Writer exports take the path first, as LPWStr, and the image handle second. The same
  /// temporary-copy rule applies to the path.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_WriteAsBMP")]
  public static extern void peak_ipl_ImageWriter_WriteAsBMP([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  /// <summary>
  /// PNG and JPG writes each come in two overloads, with and without a trailing parameter handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_WriteAsPNG__SWIG_0")]
  public static extern void peak_ipl_ImageWriter_WriteAsPNG__SWIG_0([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_WriteAsPNG__SWIG_1")]
  public static extern void peak_ipl_ImageWriter_WriteAsPNG__SWIG_1([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_WriteAsJPG__SWIG_0")]
  public static extern void peak_ipl_ImageWriter_WriteAsJPG__SWIG_0([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_WriteAsJPG__SWIG_1")]
  public static extern void peak_ipl_ImageWriter_WriteAsJPG__SWIG_1([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_WriteAsRAW")]
  public static extern void peak_ipl_ImageWriter_WriteAsRAW([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  /// <summary>
  /// Write takes only a path and an image handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_ImageWriter_Write")]
  public static extern void peak_ipl_ImageWriter_Write([MarshalAs(UnmanagedType.LPWStr)] string jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_ImageWriter")]
  public static extern void delete_peak_ipl_ImageWriter(HandleRef jarg1);

  /// <summary>
  /// Encoder and Container have a parameterless constructor and a delete export each.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_encoder_Encoder")]
  public static extern IntPtr new_peak_ipl_encoder_Encoder();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_encoder_Encoder")]
  public static extern void delete_peak_ipl_encoder_Encoder(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_container_Container")]
  public static extern IntPtr new_peak_ipl_container_Container();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_container_Container")]
  public static extern void delete_peak_ipl_container_Container(HandleRef jarg1);

  /// <summary>
  /// IEncoder exchanges option data through an IntPtr and a uint, with the option chosen by an int.
  /// Nothing in these declarations knows the data's type, so the buffer must be sized and laid out
  /// to match what native code expects for that option. GetOption returns a uint.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_encoder_IEncoder")]
  public static extern void delete_peak_ipl_encoder_IEncoder(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_IEncoder_GetOption")]
  public static extern uint peak_ipl_encoder_IEncoder_GetOption(HandleRef jarg1, int jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_IEncoder_SetOption")]
  public static extern void peak_ipl_encoder_IEncoder_SetOption(HandleRef jarg1, int jarg2, IntPtr jarg3, uint jarg4);

  /// <summary>
  /// OptionRange takes three raw pointers after the option int and returns nothing. The caller
  /// supplies all three and must keep them valid for the call.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_IEncoder_OptionRange")]
  public static extern void peak_ipl_encoder_IEncoder_OptionRange(HandleRef jarg1, int jarg2, IntPtr jarg3, IntPtr jarg4, IntPtr jarg5);

  /// <summary>
  /// Type returns int.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_IEncoder_Type")]
  public static extern int peak_ipl_encoder_IEncoder_Type(HandleRef jarg1);

  /// <summary>
  /// MJPEGEncoder quality is a uint, and QualityRange returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_MJPEGEncoder_SetQuality")]
  public static extern void peak_ipl_encoder_MJPEGEncoder_SetQuality(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_MJPEGEncoder_GetQuality")]
  public static extern uint peak_ipl_encoder_MJPEGEncoder_GetQuality(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_MJPEGEncoder_QualityRange")]
  public static extern IntPtr peak_ipl_encoder_MJPEGEncoder_QualityRange(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_encoder_MJPEGEncoder")]
  public static extern void delete_peak_ipl_encoder_MJPEGEncoder(HandleRef jarg1);

  /// <summary>
  /// IContainer has the same option export layout as IEncoder: an int selector, raw buffers and a
  /// uint.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_container_IContainer")]
  public static extern void delete_peak_ipl_container_IContainer(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_IContainer_GetOption")]
  public static extern uint peak_ipl_container_IContainer_GetOption(HandleRef jarg1, int jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_IContainer_SetOption")]
  public static extern void peak_ipl_container_IContainer_SetOption(HandleRef jarg1, int jarg2, IntPtr jarg3, uint jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_IContainer_OptionRange")]
  public static extern void peak_ipl_container_IContainer_OptionRange(HandleRef jarg1, int jarg2, IntPtr jarg3, IntPtr jarg4, IntPtr jarg5);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_IContainer_Type")]
  public static extern int peak_ipl_container_IContainer_Type(HandleRef jarg1);

  /// <summary>
  /// The frame rate crosses as a double in both directions.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_AVIContainer_SetFramerate")]
  public static extern void peak_ipl_container_AVIContainer_SetFramerate(HandleRef jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_AVIContainer_GetFramerate")]
  public static extern double peak_ipl_container_AVIContainer_GetFramerate(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_container_AVIContainer")]
  public static extern void delete_peak_ipl_container_AVIContainer(HandleRef jarg1);

  /// <summary>
  /// VideoWriter has a parameterless constructor and one taking a handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_VideoWriter__SWIG_0")]
  public static extern IntPtr new_peak_ipl_VideoWriter__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_VideoWriter")]
  public static extern void delete_peak_ipl_VideoWriter(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_VideoWriter__SWIG_1")]
  public static extern IntPtr new_peak_ipl_VideoWriter__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// IsOpen returns bool under the default 4-byte marshalling.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_IsOpen")]
  public static extern bool peak_ipl_VideoWriter_IsOpen(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_Close")]
  public static extern void peak_ipl_VideoWriter_Close(HandleRef jarg1);

  /// <summary>
  /// Append takes the writer and one more handle and returns nothing.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_Append")]
  public static extern void peak_ipl_VideoWriter_Append(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Encoder and Container return IntPtrs whose ownership the marshaller does not record.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_Encoder")]
  public static extern IntPtr peak_ipl_VideoWriter_Encoder(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_Container")]
  public static extern IntPtr peak_ipl_VideoWriter_Container(HandleRef jarg1);

  /// <summary>
  /// The frame counts and the file size are ulong, so they do not wrap at 32 bits.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_NumFramesEncoded")]
  public static extern ulong peak_ipl_VideoWriter_NumFramesEncoded(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_NumFramesDropped")]
  public static extern ulong peak_ipl_VideoWriter_NumFramesDropped(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_FileSize")]
  public static extern ulong peak_ipl_VideoWriter_FileSize(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_ResetFrameCounters")]
  public static extern void peak_ipl_VideoWriter_ResetFrameCounters(HandleRef jarg1);

  /// <summary>
  /// Queue size and buffer counts are int, unlike the ulong counters.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_SetQueueSize")]
  public static extern void peak_ipl_VideoWriter_SetQueueSize(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_QueueSize")]
  public static extern int peak_ipl_VideoWriter_QueueSize(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_QueueSizeRange")]
  public static extern IntPtr peak_ipl_VideoWriter_QueueSizeRange(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_NumBuffersQueued")]
  public static extern int peak_ipl_VideoWriter_NumBuffersQueued(HandleRef jarg1);

  /// <summary>
  /// The wait exports pass an int and return nothing. P/Invoke calls are synchronous, so the
  /// calling thread stays blocked until native code returns.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_WaitUntilFrameDone")]
  public static extern void peak_ipl_VideoWriter_WaitUntilFrameDone(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_WaitUntilQueueEmpty")]
  public static extern void peak_ipl_VideoWriter_WaitUntilQueueEmpty(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Open takes the path as LPWStr; __SWIG_1 also passes two handles.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_Open__SWIG_0")]
  public static extern void peak_ipl_VideoWriter_Open__SWIG_0(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_VideoWriter_Open__SWIG_1")]
  public static extern void peak_ipl_VideoWriter_Open__SWIG_1(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, HandleRef jarg3, HandleRef jarg4);

  /// <summary>
  /// RangeDouble is built from three doubles and read back through Minimum, Maximum and Increment;
  /// InRange tests one double.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_RangeDouble")]
  public static extern IntPtr new_peak_ipl_RangeDouble(double jarg1, double jarg2, double jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeDouble_Minimum")]
  public static extern double peak_ipl_RangeDouble_Minimum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeDouble_Maximum")]
  public static extern double peak_ipl_RangeDouble_Maximum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeDouble_Increment")]
  public static extern double peak_ipl_RangeDouble_Increment(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeDouble_InRange")]
  public static extern bool peak_ipl_RangeDouble_InRange(HandleRef jarg1, double jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_RangeDouble")]
  public static extern void delete_peak_ipl_RangeDouble(HandleRef jarg1);

  /// <summary>
  /// RangeUint32 follows the same layout with uint values.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_RangeUint32")]
  public static extern IntPtr new_peak_ipl_RangeUint32(uint jarg1, uint jarg2, uint jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUint32_Minimum")]
  public static extern uint peak_ipl_RangeUint32_Minimum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUint32_Maximum")]
  public static extern uint peak_ipl_RangeUint32_Maximum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUint32_Increment")]
  public static extern uint peak_ipl_RangeUint32_Increment(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUint32_InRange")]
  public static extern bool peak_ipl_RangeUint32_InRange(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_RangeUint32")]
  public static extern void delete_peak_ipl_RangeUint32(HandleRef jarg1);

  /// <summary>
  /// RangeInt32 repeats the layout with signed int values.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_RangeInt32")]
  public static extern IntPtr new_peak_ipl_RangeInt32(int jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeInt32_Minimum")]
  public static extern int peak_ipl_RangeInt32_Minimum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeInt32_Maximum")]
  public static extern int peak_ipl_RangeInt32_Maximum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeInt32_Increment")]
  public static extern int peak_ipl_RangeInt32_Increment(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeInt32_InRange")]
  public static extern bool peak_ipl_RangeInt32_InRange(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_RangeInt32")]
  public static extern void delete_peak_ipl_RangeInt32(HandleRef jarg1);

  /// <summary>
  /// RangeUInt8 uses byte, so the type alone limits every value to 0 through 255.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_RangeUInt8")]
  public static extern IntPtr new_peak_ipl_RangeUInt8(byte jarg1, byte jarg2, byte jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUInt8_Minimum")]
  public static extern byte peak_ipl_RangeUInt8_Minimum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUInt8_Maximum")]
  public static extern byte peak_ipl_RangeUInt8_Maximum(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUInt8_Increment")]
  public static extern byte peak_ipl_RangeUInt8_Increment(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_RangeUInt8_InRange")]
  public static extern bool peak_ipl_RangeUInt8_InRange(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_RangeUInt8")]
  public static extern void delete_peak_ipl_RangeUInt8(HandleRef jarg1);

  /// <summary>
  /// SharpnessROI: __SWIG_0 takes no arguments, and __SWIG_1 takes a handle, two bytes and an int.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_SharpnessROI__SWIG_0")]
  public static extern IntPtr new_peak_ipl_SharpnessROI__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_SharpnessROI__SWIG_1")]
  public static extern IntPtr new_peak_ipl_SharpnessROI__SWIG_1(HandleRef jarg1, byte jarg2, byte jarg3, int jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_rect_set")]
  public static extern void peak_ipl_SharpnessROI_rect_set(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_rect_get")]
  public static extern IntPtr peak_ipl_SharpnessROI_rect_get(HandleRef jarg1);

  /// <summary>
  /// The sampling intervals are bytes, limited to 0 through 255 by type, while weight is an int.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_xSamplingInterval_set")]
  public static extern void peak_ipl_SharpnessROI_xSamplingInterval_set(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_xSamplingInterval_get")]
  public static extern byte peak_ipl_SharpnessROI_xSamplingInterval_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_ySamplingInterval_set")]
  public static extern void peak_ipl_SharpnessROI_ySamplingInterval_set(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_ySamplingInterval_get")]
  public static extern byte peak_ipl_SharpnessROI_ySamplingInterval_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_weight_set")]
  public static extern void peak_ipl_SharpnessROI_weight_set(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_SharpnessROI_weight_get")]
  public static extern int peak_ipl_SharpnessROI_weight_get(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_SharpnessROI")]
  public static extern void delete_peak_ipl_SharpnessROI(HandleRef jarg1);

  /// <summary>
  /// Collection whose elements are plain ints, passed by value.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_vectorVideoEncoder__SWIG_0")]
  public static extern IntPtr new_std_vectorVideoEncoder__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_vectorVideoEncoder__SWIG_1")]
  public static extern IntPtr new_std_vectorVideoEncoder__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_Clear")]
  public static extern void std_vectorVideoEncoder_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_Add")]
  public static extern void std_vectorVideoEncoder_Add(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_size")]
  public static extern uint std_vectorVideoEncoder_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_empty")]
  public static extern bool std_vectorVideoEncoder_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_capacity")]
  public static extern uint std_vectorVideoEncoder_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_reserve")]
  public static extern void std_vectorVideoEncoder_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_vectorVideoEncoder__SWIG_2")]
  public static extern IntPtr new_std_vectorVideoEncoder__SWIG_2(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_getitemcopy")]
  public static extern int std_vectorVideoEncoder_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_getitem")]
  public static extern int std_vectorVideoEncoder_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_setitem")]
  public static extern void std_vectorVideoEncoder_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_AddRange")]
  public static extern void std_vectorVideoEncoder_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_GetRange")]
  public static extern IntPtr std_vectorVideoEncoder_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_Insert")]
  public static extern void std_vectorVideoEncoder_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_InsertRange")]
  public static extern void std_vectorVideoEncoder_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_RemoveAt")]
  public static extern void std_vectorVideoEncoder_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_RemoveRange")]
  public static extern void std_vectorVideoEncoder_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_Repeat")]
  public static extern IntPtr std_vectorVideoEncoder_Repeat(int jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_Reverse__SWIG_0")]
  public static extern void std_vectorVideoEncoder_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_Reverse__SWIG_1")]
  public static extern void std_vectorVideoEncoder_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_vectorVideoEncoder_SetRange")]
  public static extern void std_vectorVideoEncoder_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_vectorVideoEncoder")]
  public static extern void delete_std_vectorVideoEncoder(HandleRef jarg1);

  /// <summary>
  /// Same int-element layout as the collection above.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_VectorVideoContainer__SWIG_0")]
  public static extern IntPtr new_std_VectorVideoContainer__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_VectorVideoContainer__SWIG_1")]
  public static extern IntPtr new_std_VectorVideoContainer__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_Clear")]
  public static extern void std_VectorVideoContainer_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_Add")]
  public static extern void std_VectorVideoContainer_Add(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_size")]
  public static extern uint std_VectorVideoContainer_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_empty")]
  public static extern bool std_VectorVideoContainer_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_capacity")]
  public static extern uint std_VectorVideoContainer_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_reserve")]
  public static extern void std_VectorVideoContainer_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_VectorVideoContainer__SWIG_2")]
  public static extern IntPtr new_std_VectorVideoContainer__SWIG_2(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_getitemcopy")]
  public static extern int std_VectorVideoContainer_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_getitem")]
  public static extern int std_VectorVideoContainer_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_setitem")]
  public static extern void std_VectorVideoContainer_setitem(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_AddRange")]
  public static extern void std_VectorVideoContainer_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_GetRange")]
  public static extern IntPtr std_VectorVideoContainer_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_Insert")]
  public static extern void std_VectorVideoContainer_Insert(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_InsertRange")]
  public static extern void std_VectorVideoContainer_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_RemoveAt")]
  public static extern void std_VectorVideoContainer_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_RemoveRange")]
  public static extern void std_VectorVideoContainer_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_Repeat")]
  public static extern IntPtr std_VectorVideoContainer_Repeat(int jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_Reverse__SWIG_0")]
  public static extern void std_VectorVideoContainer_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_Reverse__SWIG_1")]
  public static extern void std_VectorVideoContainer_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_VectorVideoContainer_SetRange")]
  public static extern void std_VectorVideoContainer_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_VectorVideoContainer")]
  public static extern void delete_std_VectorVideoContainer(HandleRef jarg1);

  /// <summary>
  /// Collection of SharpnessROI objects, with elements passed as HandleRef.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_SharpnessROIList__SWIG_0")]
  public static extern IntPtr new_std_SharpnessROIList__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_SharpnessROIList__SWIG_1")]
  public static extern IntPtr new_std_SharpnessROIList__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_Clear")]
  public static extern void std_SharpnessROIList_Clear(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_Add")]
  public static extern void std_SharpnessROIList_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_size")]
  public static extern uint std_SharpnessROIList_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_empty")]
  public static extern bool std_SharpnessROIList_empty(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_capacity")]
  public static extern uint std_SharpnessROIList_capacity(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_reserve")]
  public static extern void std_SharpnessROIList_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_std_SharpnessROIList__SWIG_2")]
  public static extern IntPtr new_std_SharpnessROIList__SWIG_2(int jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_getitemcopy")]
  public static extern IntPtr std_SharpnessROIList_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_getitem")]
  public static extern IntPtr std_SharpnessROIList_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_setitem")]
  public static extern void std_SharpnessROIList_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_AddRange")]
  public static extern void std_SharpnessROIList_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_GetRange")]
  public static extern IntPtr std_SharpnessROIList_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_Insert")]
  public static extern void std_SharpnessROIList_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_InsertRange")]
  public static extern void std_SharpnessROIList_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_RemoveAt")]
  public static extern void std_SharpnessROIList_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_RemoveRange")]
  public static extern void std_SharpnessROIList_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_Repeat")]
  public static extern IntPtr std_SharpnessROIList_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_Reverse__SWIG_0")]
  public static extern void std_SharpnessROIList_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_Reverse__SWIG_1")]
  public static extern void std_SharpnessROIList_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_std_SharpnessROIList_SetRange")]
  public static extern void std_SharpnessROIList_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_std_SharpnessROIList")]
  public static extern void delete_std_SharpnessROIList(HandleRef jarg1);

  /// <summary>
  /// A Rect2D is built either from four uints or from two handles.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Rect2D__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Rect2D__SWIG_0(uint jarg1, uint jarg2, uint jarg3, uint jarg4);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Rect2D__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Rect2D__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// topLeft and size return IntPtr, while left, right, top and bottom return uint.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_topLeft")]
  public static extern IntPtr peak_ipl_Rect2D_topLeft(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_size")]
  public static extern IntPtr peak_ipl_Rect2D_size(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_left")]
  public static extern uint peak_ipl_Rect2D_left(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_right")]
  public static extern uint peak_ipl_Rect2D_right(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_top")]
  public static extern uint peak_ipl_Rect2D_top(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_bottom")]
  public static extern uint peak_ipl_Rect2D_bottom(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_setSize")]
  public static extern void peak_ipl_Rect2D_setSize(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_setWidth")]
  public static extern void peak_ipl_Rect2D_setWidth(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_setHeight")]
  public static extern void peak_ipl_Rect2D_setHeight(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_setX")]
  public static extern void peak_ipl_Rect2D_setX(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Rect2D_setY")]
  public static extern void peak_ipl_Rect2D_setY(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Rect2D")]
  public static extern void delete_peak_ipl_Rect2D(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Sharpness__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Sharpness__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Sharpness")]
  public static extern void delete_peak_ipl_Sharpness(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Sharpness__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Sharpness__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Measure returns a double from one image handle.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_Measure")]
  public static extern double peak_ipl_Sharpness_Measure(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_IsPixelFormatSupported")]
  public static extern bool peak_ipl_Sharpness_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// SupportedPixelFormats returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_SupportedPixelFormats")]
  public static extern IntPtr peak_ipl_Sharpness_SupportedPixelFormats(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_SetAlgorithm")]
  public static extern void peak_ipl_Sharpness_SetAlgorithm(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_Algorithm")]
  public static extern int peak_ipl_Sharpness_Algorithm(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_ROIMinSize")]
  public static extern IntPtr peak_ipl_Sharpness_ROIMinSize(HandleRef jarg1);

  /// <summary>
  /// SetROI __SWIG_0 and __SWIG_1 share the same managed signature, so the caller must choose the
  /// export that matches the type of object passed. SetROIs takes a collection handle, and GetROIs
  /// returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_SetROI__SWIG_0")]
  public static extern void peak_ipl_Sharpness_SetROI__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_SetROI__SWIG_1")]
  public static extern void peak_ipl_Sharpness_SetROI__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_SetROIs")]
  public static extern void peak_ipl_Sharpness_SetROIs(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Sharpness_GetROIs")]
  public static extern IntPtr peak_ipl_Sharpness_GetROIs(HandleRef jarg1);

  /// <summary>
  /// Gain has master, red, green and blue values, each with a setter, a getter and minimum and
  /// maximum getters, all as floats.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Gain__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Gain__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Gain")]
  public static extern void delete_peak_ipl_Gain(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Gain__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Gain__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_SetMasterGainValue")]
  public static extern void peak_ipl_Gain_SetMasterGainValue(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_MasterGainValue")]
  public static extern float peak_ipl_Gain_MasterGainValue(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_MasterGainMin")]
  public static extern float peak_ipl_Gain_MasterGainMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_MasterGainMax")]
  public static extern float peak_ipl_Gain_MasterGainMax(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_SetRedGainValue")]
  public static extern void peak_ipl_Gain_SetRedGainValue(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_RedGainValue")]
  public static extern float peak_ipl_Gain_RedGainValue(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_RedGainMin")]
  public static extern float peak_ipl_Gain_RedGainMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_RedGainMax")]
  public static extern float peak_ipl_Gain_RedGainMax(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_SetGreenGainValue")]
  public static extern void peak_ipl_Gain_SetGreenGainValue(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_GreenGainValue")]
  public static extern float peak_ipl_Gain_GreenGainValue(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_GreenGainMin")]
  public static extern float peak_ipl_Gain_GreenGainMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_GreenGainMax")]
  public static extern float peak_ipl_Gain_GreenGainMax(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_SetBlueGainValue")]
  public static extern void peak_ipl_Gain_SetBlueGainValue(HandleRef jarg1, float jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_BlueGainValue")]
  public static extern float peak_ipl_Gain_BlueGainValue(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_BlueGainMin")]
  public static extern float peak_ipl_Gain_BlueGainMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_BlueGainMax")]
  public static extern float peak_ipl_Gain_BlueGainMax(HandleRef jarg1);

  /// <summary>
  /// IsPixelFormatSupported takes the format as int.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_IsPixelFormatSupported")]
  public static extern bool peak_ipl_Gain_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  /// <summary>
  /// ProcessInPlace returns nothing, and Process returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_ProcessInPlace")]
  public static extern void peak_ipl_Gain_ProcessInPlace(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Gain_Process")]
  public static extern IntPtr peak_ipl_Gain_Process(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Binning uses byte factors, limited to 0 through 255 by type; BinningMin and BinningMax report
  /// the native bounds.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Binning__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Binning__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Binning")]
  public static extern void delete_peak_ipl_Binning(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Binning__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Binning__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_SetBinningX")]
  public static extern void peak_ipl_Binning_SetBinningX(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_BinningX")]
  public static extern byte peak_ipl_Binning_BinningX(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_SetBinningY")]
  public static extern void peak_ipl_Binning_SetBinningY(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_BinningY")]
  public static extern byte peak_ipl_Binning_BinningY(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_BinningMin")]
  public static extern byte peak_ipl_Binning_BinningMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_BinningMax")]
  public static extern byte peak_ipl_Binning_BinningMax(HandleRef jarg1);

  /// <summary>
  /// ExpectedOutputSize takes two handles and an int and returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_ExpectedOutputSize")]
  public static extern IntPtr peak_ipl_Binning_ExpectedOutputSize(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_SetMode")]
  public static extern void peak_ipl_Binning_SetMode(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_Mode")]
  public static extern int peak_ipl_Binning_Mode(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_IsPixelFormatSupported")]
  public static extern bool peak_ipl_Binning_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Binning_Process")]
  public static extern IntPtr peak_ipl_Binning_Process(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Decimation uses the same byte layout as Binning.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Decimation__SWIG_0")]
  public static extern IntPtr new_peak_ipl_Decimation__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_Decimation")]
  public static extern void delete_peak_ipl_Decimation(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_Decimation__SWIG_1")]
  public static extern IntPtr new_peak_ipl_Decimation__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_SetDecimationX")]
  public static extern void peak_ipl_Decimation_SetDecimationX(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_DecimationX")]
  public static extern byte peak_ipl_Decimation_DecimationX(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_SetDecimationY")]
  public static extern void peak_ipl_Decimation_SetDecimationY(HandleRef jarg1, byte jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_DecimationY")]
  public static extern byte peak_ipl_Decimation_DecimationY(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_DecimationMin")]
  public static extern byte peak_ipl_Decimation_DecimationMin(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_DecimationMax")]
  public static extern byte peak_ipl_Decimation_DecimationMax(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_ExpectedOutputSize")]
  public static extern IntPtr peak_ipl_Decimation_ExpectedOutputSize(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_IsPixelFormatSupported")]
  public static extern bool peak_ipl_Decimation_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_Decimation_Process")]
  public static extern IntPtr peak_ipl_Decimation_Process(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// EdgeEnhancement's factor is a uint.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_EdgeEnhancement__SWIG_0")]
  public static extern IntPtr new_peak_ipl_EdgeEnhancement__SWIG_0();

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_delete_peak_ipl_EdgeEnhancement")]
  public static extern void delete_peak_ipl_EdgeEnhancement(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_new_peak_ipl_EdgeEnhancement__SWIG_1")]
  public static extern IntPtr new_peak_ipl_EdgeEnhancement__SWIG_1(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_ProcessInPlace")]
  public static extern void peak_ipl_EdgeEnhancement_ProcessInPlace(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_Process")]
  public static extern IntPtr peak_ipl_EdgeEnhancement_Process(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_IsPixelFormatSupported")]
  public static extern bool peak_ipl_EdgeEnhancement_IsPixelFormatSupported(HandleRef jarg1, int jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_SetFactor")]
  public static extern void peak_ipl_EdgeEnhancement_SetFactor(HandleRef jarg1, uint jarg2);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_Factor")]
  public static extern uint peak_ipl_EdgeEnhancement_Factor(HandleRef jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_DefaultFactor")]
  public static extern uint peak_ipl_EdgeEnhancement_DefaultFactor(HandleRef jarg1);

  /// <summary>
  /// Range returns an IntPtr.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_EdgeEnhancement_Range")]
  public static extern IntPtr peak_ipl_EdgeEnhancement_Range(HandleRef jarg1);

  /// <summary>
  /// Takes and returns IntPtr rather than HandleRef, so nothing keeps an owning wrapper alive
  /// during the call; the caller must hold it. A C++ base-class pointer can sit at a different
  /// address from the derived one, so the returned pointer is not taken to equal the argument.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelRow_SWIGUpcast")]
  public static extern IntPtr peak_ipl_PixelRow_SWIGUpcast(IntPtr jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_PixelColumn_SWIGUpcast")]
  public static extern IntPtr peak_ipl_PixelColumn_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// The SmartPtrUpcast exports also take and return raw IntPtr, with the same keep-alive rule.
  /// </summary>
  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_encoder_MJPEGEncoder_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_ipl_encoder_MJPEGEncoder_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libmelbetix_interface", EntryPoint="CSharp_peak_ipl_container_AVIContainer_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_ipl_container_AVIContainer_SWIGSmartPtrUpcast(IntPtr jarg1);
}
