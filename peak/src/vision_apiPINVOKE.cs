/*
 * Declares the native entry points of libvision_api_interface that the managed wrapper classes
 * call, and installs the callbacks that native code uses to report errors and to create strings.
 * On first use of vision_apiPINVOKE its static fields run, in textual order, the static
 * constructors of SWIGExceptionHelper and then SWIGStringHelper, which hand delegates to native
 * code before any other import can run. A wrapper calls an import with its HandleRef. If native
 * code reports an error, it calls back into SWIGExceptionHelper, which parks an exception in the
 * per-thread slot of SWIGPendingException, and the wrapper throws that exception after checking
 * Pending once the import returns. Objects come back as raw IntPtr values that the wrappers wrap,
 * and each is later released through the matching delete_ import.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The P/Invoke declarations of the camera library's native side, libvision_api_interface. Every
/// import is named after the wrapper class and member that calls it, with the CSharp_ prefix as
/// entry point.
/// </summary>
class vision_apiPINVOKE {

  /// <summary>
  /// Bridges native error reports into .NET exceptions through callbacks that native code invokes.
  /// A callback must not throw inside the native frame (that aborts the process), so it only records
  /// the exception as pending; the native call returns normally and the wrapper that made it throws
  /// after its SWIGPendingException.Pending check.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Native code calls through this signature with a message only. The marshaller copies the
    /// native character string into a new managed string before SetPendingApplicationException
    /// runs, so the callback never holds native memory.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Same as ExceptionDelegate plus the name of the rejected parameter. That name becomes
    /// ArgumentException.ParamName, so the caller can tell which argument native code refused.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates are held in static fields so the garbage collector cannot reclaim them while
    /// native code keeps the function pointers handed over in the static constructor.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    /// <summary>
    /// C# runs static field initializers before the body of the static constructor, so both
    /// delegate fields already hold their targets when the constructor passes them to native code.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);

    /// <summary>
    /// An exception still pending on this thread becomes the inner exception, so none is lost.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      // Worked case: if an ArgumentException is already pending and native code reports "x",
      // Retrieve returns that exception and clears the slot. Set then stores
      // ApplicationException("x") with the ArgumentException as its inner exception, so exactly
      // one exception is pending afterwards.
      SWIGPendingException.Set(new ApplicationException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Counterpart for argument errors. Native code supplies both the message and the parameter
    /// name, and the exception already waiting on this thread, if any, is nested in the same way as
    /// for application errors.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      // The (message, paramName, innerException) constructor of ArgumentException keeps the
      // parameter name as given, including null, and takes whatever Retrieve returned, which is
      // null when nothing was pending.
      SWIGPendingException.Set(new ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Registration has to happen before any native call that can fail. The static field below
    /// creates an instance, which runs this constructor when vision_apiPINVOKE is first used.
    /// </summary>
    static SWIGExceptionHelper() {
      // If this call throws, for example DllNotFoundException because libvision_api_interface
      // cannot be loaded, the exception is wrapped in TypeInitializationException. Because this
      // runs during the type initialisation of vision_apiPINVOKE itself, every later use of
      // vision_apiPINVOKE fails the same way for the rest of the process.
      SWIGRegisterExceptionCallbacks(applicationDelegate);
      // Runs only after the application callback is registered. A failure in the first
      // registration skips this one, and the whole type initializer fails either way, so neither
      // callback ends up usable.
      SWIGRegisterExceptionArgumentCallbacks(argumentDelegate);
    }

    /// <summary>
    /// Like every import here, this names the library without a path or extension, and the
    /// runtime's native library probing adds the platform's file naming when it looks for the
    /// library. The delegate argument is marshalled to a function pointer for native code to store.
    /// </summary>
    [DllImport("libvision_api_interface", EntryPoint="CSharp_SWIGRegisterExceptionCallbacks")]
    public static extern void SWIGRegisterExceptionCallbacks(ExceptionDelegate applicationDelegate);

    /// <summary>
    /// Takes the two-argument delegate type. Nothing at registration checks that native code will
    /// call with the same parameters; a mismatch would only show when native code invokes the
    /// pointer.
    /// </summary>
    [DllImport("libvision_api_interface", EntryPoint="CSharp_SWIGRegisterExceptionArgumentCallbacks")]
    public static extern void SWIGRegisterExceptionArgumentCallbacks(ExceptionArgumentDelegate argumentDelegate);
  }
  /// <summary>
  /// This instance exists only for its side effect: it registers the error callbacks.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception a native call reported, per thread, until the wrapper that made the call
  /// checks Pending and throws what Retrieve returns.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// [ThreadStatic] gives each thread its own slot, so an error raised by a native call on one
    /// thread is seen only by the wrapper check on that same thread. The field has no initializer,
    /// because one would run only for the first thread; every thread starts with null.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    /// <summary>
    /// Only reports whether the slot holds something and does not clear it. Every check that finds
    /// true must be followed by Retrieve, as the collection wrappers do, or the same exception
    /// would be reported again by the next check on this thread.
    /// </summary>
    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// Overwrites whatever is in the slot without chaining. A caller that wants to keep an earlier
    /// exception has to Retrieve it first and nest it, which is what the two SetPending methods do.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Returns the pending exception, or null, and clears it.
    /// </summary>
    public static Exception Retrieve() {
      // Reads before clearing, so the value returned is the exception native code reported. It
      // returns null when nothing is pending, which the SetPending methods rely on to create their
      // exception with no inner exception.
      Exception e = pendingException;
      // Clearing here keeps the exception from being thrown twice: after the wrapper throws what
      // it retrieved, the next wrapper call on this thread starts with Pending false.
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Lets native code create managed strings through a callback. It is registered the same way as
  /// the exception helper: from a static constructor forced by a static field of vision_apiPINVOKE.
  /// </summary>
  protected class SWIGStringHelper {

    /// <summary>
    /// String in and string out. Native code passes a character pointer that the marshaller copies
    /// into a managed string, and the returned managed string is marshalled back out as a native
    /// character string for native code.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field for the same lifetime reason as the exception delegates. CreateString
    /// is bound to the delegate once, when SWIGStringHelper is first initialised.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    /// <summary>
    /// The marshaller has already copied the native char string into a managed string by the time
    /// this runs, so returning the argument is all that is needed.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Runs once per process, the first time SWIGStringHelper is touched, which the
    /// swigStringHelper field arranges. Static field initializers run in textual order, so the
    /// exception callbacks are registered before this one.
    /// </summary>
    static SWIGStringHelper() {
      // A load failure here surfaces the same way as in the exception registration: as
      // TypeInitializationException on every use of vision_apiPINVOKE from then on.
      SWIGRegisterStringCallback(stringDelegate);
    }

    /// <summary>
    /// Third and last registration entry point. Unlike the imports below, it belongs to no wrapper
    /// class and takes no object handle.
    /// </summary>
    [DllImport("libvision_api_interface", EntryPoint="CSharp_SWIGRegisterStringCallback")]
    public static extern void SWIGRegisterStringCallback(SWIGStringDelegate stringDelegate);
  }
  /// <summary>
  /// This instance exists only to force the static constructor above, which registers the string
  /// callback.
  /// </summary>
  protected static SWIGStringHelper swigStringHelper = new SWIGStringHelper();

  /// <summary>
  /// Explicit, so the static fields above are initialised (and the callbacks registered) before the
  /// first import is called, not at some earlier point the runtime picks.
  /// </summary>
  static vision_apiPINVOKE() {
  }

  /// <summary>
  /// The delete_ imports release a native object given its wrapper's handle. The collection
  /// wrappers call theirs from Dispose only while they own the object: under lock(this) they clear
  /// the ownership flag first and then zero the handle. So Dispose, a repeated Dispose and the
  /// finalizer together make at most one delete call per object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_FirmwareUpdateProgressObserverUpdateStepProgressChanged")]
  public static extern void delete_FirmwareUpdateProgressObserverUpdateStepProgressChanged(HandleRef jarg1);

  /// <summary>
  /// Every delete_ import returns void. The collection Dispose methods make no Pending check after
  /// it, so an error reported during release stays pending on the thread until the next wrapper
  /// call on that thread checks.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_FirmwareUpdateProgressObserverUpdateStepStarted")]
  public static extern void delete_FirmwareUpdateProgressObserverUpdateStepStarted(HandleRef jarg1);

  /// <summary>
  /// For a HandleRef argument, the runtime passes its Handle and keeps its Wrapper object reachable
  /// until the call returns, so a finalizer cannot run on that wrapper while native code is still
  /// using the pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_InterfaceDeviceDisconnected")]
  public static extern void delete_InterfaceDeviceDisconnected(HandleRef jarg1);

  /// <summary>
  /// InterfaceDeviceFound has a new_, a delete_ and a _director_connect import. This one ends the
  /// native object; keeping the connected delegate reachable until then is left to the managed
  /// side.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_InterfaceDeviceFound")]
  public static extern void delete_InterfaceDeviceFound(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_InterfaceDeviceLost")]
  public static extern void delete_InterfaceDeviceLost(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_InterfaceDeviceReconnected")]
  public static extern void delete_InterfaceDeviceReconnected(HandleRef jarg1);

  /// <summary>
  /// NodeChanged pairs with new_NodeChanged and NodeChanged_director_connect. Native code can call
  /// through the connected function pointer for as long as the native object exists, so whatever
  /// holds the delegate should not drop it before this call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_NodeChanged")]
  public static extern void delete_NodeChanged(HandleRef jarg1);

  /// <summary>
  /// Releases the native object behind a Buffer wrapper. Addresses read earlier through
  /// peak_core_Buffer_BasePtr or peak_core_Buffer_UserPtr are bare IntPtr values that this call
  /// neither updates nor tracks.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Buffer")]
  public static extern void delete_peak_core_Buffer(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_BufferChunk")]
  public static extern void delete_peak_core_BufferChunk(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_BufferPart")]
  public static extern void delete_peak_core_BufferPart(HandleRef jarg1);

  /// <summary>
  /// DataStream, Device, Interface and System each have both a delete_ import and a
  /// SWIGSmartPtrUpcast import. The upcast imports take a raw IntPtr and the delete_ imports a
  /// HandleRef, so only the delete_ call keeps a managed wrapper alive for its duration.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_DataStream")]
  public static extern void delete_peak_core_DataStream(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_DataStreamDescriptor")]
  public static extern void delete_peak_core_DataStreamDescriptor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Device")]
  public static extern void delete_peak_core_Device(HandleRef jarg1);

  /// <summary>
  /// DeviceDescriptor objects come back as IntPtr from several imports. Each wrapper built over one
  /// and told it owns it is expected to end here exactly once, under the same lock-and-flag pattern
  /// as the collections.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_DeviceDescriptor")]
  public static extern void delete_peak_core_DeviceDescriptor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_DeviceReconnectInformation")]
  public static extern void delete_peak_core_DeviceReconnectInformation(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Event")]
  public static extern void delete_peak_core_Event(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_EventController")]
  public static extern void delete_peak_core_EventController(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_EventSupportingModule")]
  public static extern void delete_peak_core_EventSupportingModule(HandleRef jarg1);

  /// <summary>
  /// FileAdapter is the one class here created from another object's handle plus a string, by
  /// new_peak_core_file_FileAdapter. Release goes through this single entry point whatever it was
  /// created from.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_file_FileAdapter")]
  public static extern void delete_peak_core_file_FileAdapter(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_FirmwareUpdateInformation")]
  public static extern void delete_peak_core_FirmwareUpdateInformation(HandleRef jarg1);

  /// <summary>
  /// The observer class has Register and Unregister imports for six kinds of callback objects.
  /// Releasing the observer here takes no other handle, so the registered objects' own wrappers
  /// still have to be released through their own delete_ imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_FirmwareUpdateProgressObserver")]
  public static extern void delete_peak_core_FirmwareUpdateProgressObserver(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_FirmwareUpdater")]
  public static extern void delete_peak_core_FirmwareUpdater(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Interface")]
  public static extern void delete_peak_core_Interface(HandleRef jarg1);

  /// <summary>
  /// InterfaceDescriptorCollection.getitem wraps every element it reads in a new
  /// peak.core.InterfaceDescriptor, built with true as its second constructor argument. That is the
  /// same flag the collection wrappers store as swigCMemOwn, so each read produces its own wrapper.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_InterfaceDescriptor")]
  public static extern void delete_peak_core_InterfaceDescriptor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Module")]
  public static extern void delete_peak_core_Module(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_ModuleDescriptor")]
  public static extern void delete_peak_core_ModuleDescriptor(HandleRef jarg1);

  /// <summary>
  /// NodeMapCollection.getitem builds a new peak.core.NodeMap with true as its second constructor
  /// argument for every element read. Two reads of the same index therefore give two separate
  /// wrappers.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_NodeMap")]
  public static extern void delete_peak_core_NodeMap(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_NodeMap_ScopedNodeMapLock")]
  public static extern void delete_peak_core_NodeMap_ScopedNodeMapLock(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_BooleanNode")]
  public static extern void delete_peak_core_nodes_BooleanNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_CategoryNode")]
  public static extern void delete_peak_core_nodes_CategoryNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_CommandNode")]
  public static extern void delete_peak_core_nodes_CommandNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_EnumerationEntryNode")]
  public static extern void delete_peak_core_nodes_EnumerationEntryNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_EnumerationNode")]
  public static extern void delete_peak_core_nodes_EnumerationNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_FloatNode")]
  public static extern void delete_peak_core_nodes_FloatNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_IntegerNode")]
  public static extern void delete_peak_core_nodes_IntegerNode(HandleRef jarg1);

  /// <summary>
  /// NodeCollection.getitem builds a peak.core.nodes.Node with true as its second constructor
  /// argument for each non-zero pointer it gets. Iterating a collection of n nodes therefore
  /// creates n wrappers, one per read.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_Node")]
  public static extern void delete_peak_core_nodes_Node(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_RegisterNode")]
  public static extern void delete_peak_core_nodes_RegisterNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_nodes_StringNode")]
  public static extern void delete_peak_core_nodes_StringNode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Port")]
  public static extern void delete_peak_core_Port(HandleRef jarg1);

  /// <summary>
  /// PortURLCollection.getitem likewise wraps each element read as a new peak.core.PortURL, with
  /// true as the second constructor argument.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_PortURL")]
  public static extern void delete_peak_core_PortURL(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_ProducerLibrary")]
  public static extern void delete_peak_core_ProducerLibrary(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_RawInformation")]
  public static extern void delete_peak_core_RawInformation(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_RemoteDevice")]
  public static extern void delete_peak_core_RemoteDevice(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_System")]
  public static extern void delete_peak_core_System(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_SystemDescriptor")]
  public static extern void delete_peak_core_SystemDescriptor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Timeout")]
  public static extern void delete_peak_core_Timeout(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_peak_core_Version")]
  public static extern void delete_peak_core_Version(HandleRef jarg1);

  /// <summary>
  /// The four std_ collections deleted in this run are the ones with full list entry points further
  /// down (constructor overloads, Add, Insert, RemoveAt, GetRange and others). The read-only
  /// collections have their delete_, size and getitem imports together near the end.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_DeviceDescriptorCollection")]
  public static extern void delete_std_DeviceDescriptorCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_DoubleCollection")]
  public static extern void delete_std_DoubleCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_EnumerationEntryNodeCollection")]
  public static extern void delete_std_EnumerationEntryNodeCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_SystemCollection")]
  public static extern void delete_std_SystemCollection(HandleRef jarg1);

  /// <summary>
  /// SystemInterfaceFound and SystemInterfaceLost each form a triple with a new_ import and a
  /// _director_connect import; the connect imports sit near the end of the class.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_SystemInterfaceFound")]
  public static extern void delete_SystemInterfaceFound(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_SystemInterfaceLost")]
  public static extern void delete_SystemInterfaceLost(HandleRef jarg1);

  /// <summary>
  /// A _director_connect import passes a managed delegate to native code along with the object's
  /// handle. The marshaller turns the delegate into a function pointer but keeps the delegate
  /// reachable only until this call returns. The class that connects must therefore hold its own
  /// reference for as long as native code can call back, as SWIGExceptionHelper does for the error
  /// callbacks.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_FirmwareUpdateProgressObserverUpdateStepProgressChanged_director_connect")]
  public static extern void FirmwareUpdateProgressObserverUpdateStepProgressChanged_director_connect(HandleRef jarg1, FirmwareUpdateProgressObserverUpdateStepProgressChanged.SwigDelegateFirmwareUpdateProgressObserverUpdateStepProgressChanged_0 jarg2);

  /// <summary>
  /// The delegate type is nested in the class it connects and carries an _0 suffix. Its parameter
  /// list decides how native arguments are marshalled on each callback, so it has to stay in step
  /// with the native caller.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_FirmwareUpdateProgressObserverUpdateStepStarted_director_connect")]
  public static extern void FirmwareUpdateProgressObserverUpdateStepStarted_director_connect(HandleRef jarg1, FirmwareUpdateProgressObserverUpdateStepStarted.SwigDelegateFirmwareUpdateProgressObserverUpdateStepStarted_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_InterfaceDeviceDisconnected_director_connect")]
  public static extern void InterfaceDeviceDisconnected_director_connect(HandleRef jarg1, InterfaceDeviceDisconnected.SwigDelegateInterfaceDeviceDisconnected_0 jarg2);

  /// <summary>
  /// Connecting after new_InterfaceDeviceFound has returned its pointer means the handle passed
  /// here is the wrapper's HandleRef. The wrapper object therefore has to exist before the delegate
  /// is connected.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_InterfaceDeviceFound_director_connect")]
  public static extern void InterfaceDeviceFound_director_connect(HandleRef jarg1, InterfaceDeviceFound.SwigDelegateInterfaceDeviceFound_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_InterfaceDeviceLost_director_connect")]
  public static extern void InterfaceDeviceLost_director_connect(HandleRef jarg1, InterfaceDeviceLost.SwigDelegateInterfaceDeviceLost_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_InterfaceDeviceReconnected_director_connect")]
  public static extern void InterfaceDeviceReconnected_director_connect(HandleRef jarg1, InterfaceDeviceReconnected.SwigDelegateInterfaceDeviceReconnected_0 jarg2);

  /// <summary>
  /// new_ imports return a raw IntPtr rather than a HandleRef because no managed wrapper exists
  /// yet. A wrapper constructor receives the pointer and an ownership flag, as the collection
  /// constructors do with (IntPtr cPtr, bool cMemoryOwn), and the matching delete_ import releases
  /// it later.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_FirmwareUpdateProgressObserverUpdateStepProgressChanged")]
  public static extern IntPtr new_FirmwareUpdateProgressObserverUpdateStepProgressChanged();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_FirmwareUpdateProgressObserverUpdateStepStarted")]
  public static extern IntPtr new_FirmwareUpdateProgressObserverUpdateStepStarted();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_InterfaceDeviceDisconnected")]
  public static extern IntPtr new_InterfaceDeviceDisconnected();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_InterfaceDeviceFound")]
  public static extern IntPtr new_InterfaceDeviceFound();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_InterfaceDeviceLost")]
  public static extern IntPtr new_InterfaceDeviceLost();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_InterfaceDeviceReconnected")]
  public static extern IntPtr new_InterfaceDeviceReconnected();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_NodeChanged")]
  public static extern IntPtr new_NodeChanged();

  /// <summary>
  /// The __SWIG_0, _1 and _2 suffixes give each overload its own entry point. Here _0 takes nothing
  /// while _1 and _2 each take one HandleRef, so those two differ only in the native type the
  /// handle must point to, which the C# signature cannot check.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_DeviceReconnectInformation__SWIG_0")]
  public static extern IntPtr new_peak_core_DeviceReconnectInformation__SWIG_0();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_DeviceReconnectInformation__SWIG_1")]
  public static extern IntPtr new_peak_core_DeviceReconnectInformation__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_DeviceReconnectInformation__SWIG_2")]
  public static extern IntPtr new_peak_core_DeviceReconnectInformation__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Takes another object's handle and a string. The string is marshalled to a native character
  /// buffer that exists only for the duration of the call, so native code has to copy the name if
  /// it keeps it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_file_FileAdapter")]
  public static extern IntPtr new_peak_core_file_FileAdapter(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_FirmwareUpdateProgressObserver")]
  public static extern IntPtr new_peak_core_FirmwareUpdateProgressObserver();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_FirmwareUpdater")]
  public static extern IntPtr new_peak_core_FirmwareUpdater();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_RawInformation")]
  public static extern IntPtr new_peak_core_RawInformation();

  /// <summary>
  /// The ulong crosses by value as a 64-bit unsigned integer. _1 below takes no argument, so the
  /// two constructors are told apart by entry point rather than by argument count at the native
  /// boundary.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_Timeout__SWIG_0")]
  public static extern IntPtr new_peak_core_Timeout__SWIG_0(ulong jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_Timeout__SWIG_1")]
  public static extern IntPtr new_peak_core_Timeout__SWIG_1();

  /// <summary>
  /// Three uints in order as jarg1 to jarg3. peak_core_Version_Major, Minor and Subminor read
  /// values back as uint, so no sign conversion happens on the way in or out.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_Version__SWIG_0")]
  public static extern IntPtr new_peak_core_Version__SWIG_0(uint jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// The second Version constructor takes the handle of an existing Version wrapper, which
  /// HandleRef keeps reachable only until the call returns.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_peak_core_Version__SWIG_1")]
  public static extern IntPtr new_peak_core_Version__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// Each full collection has three constructors: _0 with no argument, _1 taking another
  /// collection's handle, and _2 taking an int. The int of _2 is signed, so a negative value
  /// reaches native code unchanged.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_DeviceDescriptorCollection__SWIG_0")]
  public static extern IntPtr new_std_DeviceDescriptorCollection__SWIG_0();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_DeviceDescriptorCollection__SWIG_1")]
  public static extern IntPtr new_std_DeviceDescriptorCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_DeviceDescriptorCollection__SWIG_2")]
  public static extern IntPtr new_std_DeviceDescriptorCollection__SWIG_2(int jarg1);

  /// <summary>
  /// DoubleCollection follows the same three-constructor pattern; only the element type differs,
  /// and that shows in its Add, getitem and related imports, which pass double by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_DoubleCollection__SWIG_0")]
  public static extern IntPtr new_std_DoubleCollection__SWIG_0();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_DoubleCollection__SWIG_1")]
  public static extern IntPtr new_std_DoubleCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_DoubleCollection__SWIG_2")]
  public static extern IntPtr new_std_DoubleCollection__SWIG_2(int jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_EnumerationEntryNodeCollection__SWIG_0")]
  public static extern IntPtr new_std_EnumerationEntryNodeCollection__SWIG_0();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_EnumerationEntryNodeCollection__SWIG_1")]
  public static extern IntPtr new_std_EnumerationEntryNodeCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_EnumerationEntryNodeCollection__SWIG_2")]
  public static extern IntPtr new_std_EnumerationEntryNodeCollection__SWIG_2(int jarg1);

  /// <summary>
  /// SystemCollection also has the three constructors, though its later list imports form a smaller
  /// set than the other three full collections.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_SystemCollection__SWIG_0")]
  public static extern IntPtr new_std_SystemCollection__SWIG_0();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_SystemCollection__SWIG_1")]
  public static extern IntPtr new_std_SystemCollection__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_SystemCollection__SWIG_2")]
  public static extern IntPtr new_std_SystemCollection__SWIG_2(int jarg1);

  /// <summary>
  /// new_SystemInterfaceFound returns the raw pointer that the wrapper later hands back through
  /// HandleRef to both SystemInterfaceFound_director_connect and delete_SystemInterfaceFound.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_SystemInterfaceFound")]
  public static extern IntPtr new_SystemInterfaceFound();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_SystemInterfaceLost")]
  public static extern IntPtr new_SystemInterfaceLost();

  /// <summary>
  /// Same delegate rule as the other _director_connect imports: the delegate of type
  /// NodeChanged.SwigDelegateNodeChanged_0 must stay reachable after this call for as long as
  /// native code may invoke it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_NodeChanged_director_connect")]
  public static extern void NodeChanged_director_connect(HandleRef jarg1, NodeChanged.SwigDelegateNodeChanged_0 jarg2);

  /// <summary>
  /// Returns a bare address rather than a handle. Reading the memory needs Marshal.Copy or unsafe
  /// code, and nothing on the managed side ties that memory's lifetime to the Buffer wrapper.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_BasePtr")]
  public static extern IntPtr peak_core_Buffer_BasePtr(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_ChunkLayoutID")]
  public static extern ulong peak_core_Buffer_ChunkLayoutID(HandleRef jarg1);

  /// <summary>
  /// Returns a raw IntPtr that the caller has to wrap. A zero result is the case that the
  /// collection getitem methods turn into null, and a caller here has to decide the same way.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Chunks")]
  public static extern IntPtr peak_core_Buffer_Chunks(HandleRef jarg1);

  /// <summary>
  /// Several Buffer sizes come back as uint. Managed code that narrows them to int, as Count does
  /// with size() in the collections, turns values above 2,147,483,647 negative.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_DeliveredChunkPayloadSize")]
  public static extern uint peak_core_Buffer_DeliveredChunkPayloadSize(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_DeliveredDataSize")]
  public static extern uint peak_core_Buffer_DeliveredDataSize(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_DeliveredImageHeight")]
  public static extern uint peak_core_Buffer_DeliveredImageHeight(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_ExpectedDataSize")]
  public static extern uint peak_core_Buffer_ExpectedDataSize(HandleRef jarg1);

  /// <summary>
  /// A string result is copied into a new managed string on every call, so repeated reads make
  /// repeated copies rather than sharing one.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_FileName")]
  public static extern string peak_core_Buffer_FileName(HandleRef jarg1);

  /// <summary>
  /// FrameID, ChunkLayoutID, PixelFormat and the two timestamp imports return ulong, a full 64-bit
  /// unsigned value that a signed long cannot hold above 9,223,372,036,854,775,807.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_FrameID")]
  public static extern ulong peak_core_Buffer_FrameID(HandleRef jarg1);

  /// <summary>
  /// bool results use the runtime's default P/Invoke mapping for bool, since no import here carries
  /// a MarshalAs attribute.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_HasChunks")]
  public static extern bool peak_core_Buffer_HasChunks(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_HasImage")]
  public static extern bool peak_core_Buffer_HasImage(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_HasNewData")]
  public static extern bool peak_core_Buffer_HasNewData(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_HasParts")]
  public static extern bool peak_core_Buffer_HasParts(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Height")]
  public static extern uint peak_core_Buffer_Height(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_ImageOffset")]
  public static extern uint peak_core_Buffer_ImageOffset(HandleRef jarg1);

  /// <summary>
  /// Info imports take an int selector after the handle and return a bare IntPtr. The same shape
  /// appears for BufferPart, DataStream, Device, DeviceDescriptor, Event, EventController,
  /// Interface, InterfaceDescriptor, Port, PortURL, System and SystemDescriptor.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Info")]
  public static extern IntPtr peak_core_Buffer_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_IsAcquiring")]
  public static extern bool peak_core_Buffer_IsAcquiring(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_IsIncomplete")]
  public static extern bool peak_core_Buffer_IsIncomplete(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_IsQueued")]
  public static extern bool peak_core_Buffer_IsQueued(HandleRef jarg1);

  /// <summary>
  /// The parent comes back as a raw pointer, like the other Parent imports, so the caller builds a
  /// separate wrapper for it rather than getting back an existing managed object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_ParentDataStream")]
  public static extern IntPtr peak_core_Buffer_ParentDataStream(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Parts")]
  public static extern IntPtr peak_core_Buffer_Parts(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_PayloadType")]
  public static extern int peak_core_Buffer_PayloadType(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_PixelEndianness")]
  public static extern int peak_core_Buffer_PixelEndianness(HandleRef jarg1);

  /// <summary>
  /// PixelFormat comes back as ulong while PixelFormatNamespace comes back as int; for BufferPart
  /// both Format and FormatNamespace come back as ulong.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_PixelFormat")]
  public static extern ulong peak_core_Buffer_PixelFormat(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_PixelFormatNamespace")]
  public static extern int peak_core_Buffer_PixelFormatNamespace(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Size")]
  public static extern uint peak_core_Buffer_Size(HandleRef jarg1);

  /// <summary>
  /// Takes and returns IntPtr, not HandleRef. The argument is a raw pointer, so no wrapper is kept
  /// alive by this call, and the caller must keep whatever owns the pointer reachable itself.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_Buffer_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Two timestamp entry points share one shape (handle in, ulong out) and are told apart only by
  /// their name suffix.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Timestamp_ns")]
  public static extern ulong peak_core_Buffer_Timestamp_ns(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Timestamp_ticks")]
  public static extern ulong peak_core_Buffer_Timestamp_ticks(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_TLType")]
  public static extern string peak_core_Buffer_TLType(HandleRef jarg1);

  /// <summary>
  /// UserPtr is another bare address. Marshalling does not interpret or copy what it points to in
  /// either direction.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_UserPtr")]
  public static extern IntPtr peak_core_Buffer_UserPtr(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_Width")]
  public static extern uint peak_core_Buffer_Width(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_XOffset")]
  public static extern uint peak_core_Buffer_XOffset(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_XPadding")]
  public static extern uint peak_core_Buffer_XPadding(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_YOffset")]
  public static extern uint peak_core_Buffer_YOffset(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Buffer_YPadding")]
  public static extern uint peak_core_Buffer_YPadding(HandleRef jarg1);

  /// <summary>
  /// BufferChunk and BufferPart each expose a BasePtr of the same bare IntPtr kind as Buffer's, so
  /// the same lifetime caution applies to addresses read from them.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferChunk_BasePtr")]
  public static extern IntPtr peak_core_BufferChunk_BasePtr(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferChunk_ID")]
  public static extern ulong peak_core_BufferChunk_ID(HandleRef jarg1);

  /// <summary>
  /// Returns the parent as a fresh raw pointer. Wrapping it gives a managed object that is distinct
  /// from any Buffer wrapper the caller already holds.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferChunk_ParentBuffer")]
  public static extern IntPtr peak_core_BufferChunk_ParentBuffer(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferChunk_Size")]
  public static extern uint peak_core_BufferChunk_Size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_BasePtr")]
  public static extern IntPtr peak_core_BufferPart_BasePtr(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_DeliveredImageHeight")]
  public static extern uint peak_core_BufferPart_DeliveredImageHeight(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_Format")]
  public static extern ulong peak_core_BufferPart_Format(HandleRef jarg1);

  /// <summary>
  /// FormatNamespace is ulong here, unlike the int that Buffer's PixelFormatNamespace returns, so
  /// code shared between the two has to handle both widths.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_FormatNamespace")]
  public static extern ulong peak_core_BufferPart_FormatNamespace(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_Height")]
  public static extern uint peak_core_BufferPart_Height(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_Info")]
  public static extern IntPtr peak_core_BufferPart_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_ParentBuffer")]
  public static extern IntPtr peak_core_BufferPart_ParentBuffer(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_Size")]
  public static extern uint peak_core_BufferPart_Size(HandleRef jarg1);

  /// <summary>
  /// SourceID crosses as ulong by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_SourceID")]
  public static extern ulong peak_core_BufferPart_SourceID(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_Type")]
  public static extern int peak_core_BufferPart_Type(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_Width")]
  public static extern uint peak_core_BufferPart_Width(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_XOffset")]
  public static extern uint peak_core_BufferPart_XOffset(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_XPadding")]
  public static extern uint peak_core_BufferPart_XPadding(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_BufferPart_YOffset")]
  public static extern uint peak_core_BufferPart_YOffset(HandleRef jarg1);

  /// <summary>
  /// The third argument is a raw IntPtr passed through unchanged. The marshaller neither pins nor
  /// copies what it points to, so if it refers to managed memory, the caller must pin that memory
  /// for as long as native code uses it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_AllocAndAnnounceBuffer")]
  public static extern IntPtr peak_core_DataStream_AllocAndAnnounceBuffer(HandleRef jarg1, uint jarg2, IntPtr jarg3);

  /// <summary>
  /// The announced buffers come back as one raw pointer to a collection object rather than as
  /// separate elements.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_AnnouncedBuffers")]
  public static extern IntPtr peak_core_DataStream_AnnouncedBuffers(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_BufferAlignment")]
  public static extern uint peak_core_DataStream_BufferAlignment(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_DefinesPayloadSize")]
  public static extern bool peak_core_DataStream_DefinesPayloadSize(HandleRef jarg1);

  /// <summary>
  /// Flush takes an int after the handle, passed by value as a 32-bit signed integer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_Flush")]
  public static extern void peak_core_DataStream_Flush(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_FlushPendingKillWaits")]
  public static extern void peak_core_DataStream_FlushPendingKillWaits(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_ID")]
  public static extern string peak_core_DataStream_ID(HandleRef jarg1);

  /// <summary>
  /// Takes no handle and reads the value from native code on every call; nothing on this side
  /// caches it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_INFINITE_NUMBER_get")]
  public static extern ulong peak_core_DataStream_INFINITE_NUMBER_get();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_Info")]
  public static extern IntPtr peak_core_DataStream_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_IsGrabbing")]
  public static extern bool peak_core_DataStream_IsGrabbing(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_Key")]
  public static extern string peak_core_DataStream_Key(HandleRef jarg1);

  /// <summary>
  /// KillWait and FlushPendingKillWaits take only the stream handle and return nothing. Any failure
  /// can reach managed code only through the pending-exception slot.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_KillWait")]
  public static extern void peak_core_DataStream_KillWait(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumBuffersAnnounced")]
  public static extern uint peak_core_DataStream_NumBuffersAnnounced(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumBuffersAnnouncedMinRequired")]
  public static extern uint peak_core_DataStream_NumBuffersAnnouncedMinRequired(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumBuffersAwaitDelivery")]
  public static extern uint peak_core_DataStream_NumBuffersAwaitDelivery(HandleRef jarg1);

  /// <summary>
  /// NumBuffersDelivered, NumBuffersStarted and NumUnderruns come back as ulong, while
  /// NumBuffersAnnounced, NumBuffersAwaitDelivery and NumBuffersQueued come back as uint.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumBuffersDelivered")]
  public static extern ulong peak_core_DataStream_NumBuffersDelivered(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumBuffersQueued")]
  public static extern uint peak_core_DataStream_NumBuffersQueued(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumBuffersStarted")]
  public static extern ulong peak_core_DataStream_NumBuffersStarted(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumChunksPerBufferMax")]
  public static extern uint peak_core_DataStream_NumChunksPerBufferMax(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_NumUnderruns")]
  public static extern ulong peak_core_DataStream_NumUnderruns(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_ParentDevice")]
  public static extern IntPtr peak_core_DataStream_ParentDevice(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_PayloadSize")]
  public static extern uint peak_core_DataStream_PayloadSize(HandleRef jarg1);

  /// <summary>
  /// Both arguments are HandleRefs, so the stream wrapper and the buffer wrapper are both kept
  /// reachable until the call returns. That protection ends with the call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_QueueBuffer")]
  public static extern void peak_core_DataStream_QueueBuffer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_RevokeBuffer")]
  public static extern void peak_core_DataStream_RevokeBuffer(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Three entry points for one method: _0 takes an int and a ulong, _1 only the int, _2 neither.
  /// The managed overload chosen decides which argument list reaches native code.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_StartAcquisition__SWIG_0")]
  public static extern void peak_core_DataStream_StartAcquisition__SWIG_0(HandleRef jarg1, int jarg2, ulong jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_StartAcquisition__SWIG_1")]
  public static extern void peak_core_DataStream_StartAcquisition__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_StartAcquisition__SWIG_2")]
  public static extern void peak_core_DataStream_StartAcquisition__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Two entry points: _0 passes an int after the handle, and _1 passes the handle alone.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_StopAcquisition__SWIG_0")]
  public static extern void peak_core_DataStream_StopAcquisition__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_StopAcquisition__SWIG_1")]
  public static extern void peak_core_DataStream_StopAcquisition__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_DataStream_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_TLType")]
  public static extern string peak_core_DataStream_TLType(HandleRef jarg1);

  /// <summary>
  /// The second argument is another wrapper's handle, not a number, and the result is a raw IntPtr
  /// that the caller has to wrap. Like every import, the call blocks the calling thread until
  /// native code returns.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStream_WaitForFinishedBuffer")]
  public static extern IntPtr peak_core_DataStream_WaitForFinishedBuffer(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStreamDescriptor_Key")]
  public static extern string peak_core_DataStreamDescriptor_Key(HandleRef jarg1);

  /// <summary>
  /// OpenDataStream and OpenedDataStream have identical signatures, so the entry point chosen is
  /// the only thing that distinguishes them at this layer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStreamDescriptor_OpenDataStream")]
  public static extern IntPtr peak_core_DataStreamDescriptor_OpenDataStream(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStreamDescriptor_OpenedDataStream")]
  public static extern IntPtr peak_core_DataStreamDescriptor_OpenedDataStream(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStreamDescriptor_ParentDevice")]
  public static extern IntPtr peak_core_DataStreamDescriptor_ParentDevice(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DataStreamDescriptor_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_DataStreamDescriptor_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Status-like values come back as int here; any enum conversion happens in the wrapper that
  /// receives the value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_AccessStatus")]
  public static extern int peak_core_Device_AccessStatus(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_DataStreams")]
  public static extern IntPtr peak_core_Device_DataStreams(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_DisplayName")]
  public static extern string peak_core_Device_DisplayName(HandleRef jarg1);

  /// <summary>
  /// Device_Handle returns a bare IntPtr that is not wrapped in HandleRef, so holding it does not
  /// keep the Device wrapper alive.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_Handle")]
  public static extern IntPtr peak_core_Device_Handle(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_ID")]
  public static extern string peak_core_Device_ID(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_Info")]
  public static extern IntPtr peak_core_Device_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_Key")]
  public static extern string peak_core_Device_Key(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_ModelName")]
  public static extern string peak_core_Device_ModelName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_ParentInterface")]
  public static extern IntPtr peak_core_Device_ParentInterface(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_RemoteDevice")]
  public static extern IntPtr peak_core_Device_RemoteDevice(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_SerialNumber")]
  public static extern string peak_core_Device_SerialNumber(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_Device_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// TimestampTickFrequency comes back as a ulong, as do the buffer timestamps.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_TimestampTickFrequency")]
  public static extern ulong peak_core_Device_TimestampTickFrequency(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_TLType")]
  public static extern string peak_core_Device_TLType(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_UserDefinedName")]
  public static extern string peak_core_Device_UserDefinedName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_VendorName")]
  public static extern string peak_core_Device_VendorName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Device_Version")]
  public static extern string peak_core_Device_Version(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_AccessStatus")]
  public static extern int peak_core_DeviceDescriptor_AccessStatus(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_DisplayName")]
  public static extern string peak_core_DeviceDescriptor_DisplayName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_Info")]
  public static extern IntPtr peak_core_DeviceDescriptor_Info(HandleRef jarg1, int jarg2);

  /// <summary>
  /// IsOpenable has two entry points: _0 passes an int after the handle and _1 passes the handle
  /// alone.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_IsOpenable__SWIG_0")]
  public static extern bool peak_core_DeviceDescriptor_IsOpenable__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_IsOpenable__SWIG_1")]
  public static extern bool peak_core_DeviceDescriptor_IsOpenable__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_Key")]
  public static extern string peak_core_DeviceDescriptor_Key(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_ModelName")]
  public static extern string peak_core_DeviceDescriptor_ModelName(HandleRef jarg1);

  /// <summary>
  /// OpenDevice takes an int after the handle and returns the new object as a raw pointer for the
  /// caller to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_OpenDevice")]
  public static extern IntPtr peak_core_DeviceDescriptor_OpenDevice(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_OpenedDevice")]
  public static extern IntPtr peak_core_DeviceDescriptor_OpenedDevice(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_ParentInterface")]
  public static extern IntPtr peak_core_DeviceDescriptor_ParentInterface(HandleRef jarg1);

  /// <summary>
  /// Register and Unregister imports take the target's handle and a second wrapper's handle.
  /// HandleRef protects that second wrapper only during the call, so if native code keeps a
  /// reference to it, the managed side has to keep the wrapper alive until the matching Unregister
  /// call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_RegisterDeviceOpened")]
  public static extern void peak_core_DeviceDescriptor_RegisterDeviceOpened(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_SerialNumber")]
  public static extern string peak_core_DeviceDescriptor_SerialNumber(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_DeviceDescriptor_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_TimestampTickFrequency")]
  public static extern ulong peak_core_DeviceDescriptor_TimestampTickFrequency(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_TLType")]
  public static extern string peak_core_DeviceDescriptor_TLType(HandleRef jarg1);

  /// <summary>
  /// Passes the same kind of second handle as RegisterDeviceOpened. Pairing the two calls on the
  /// same wrapper is left to the caller.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_UnregisterDeviceOpened")]
  public static extern void peak_core_DeviceDescriptor_UnregisterDeviceOpened(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_UserDefinedName")]
  public static extern string peak_core_DeviceDescriptor_UserDefinedName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_VendorName")]
  public static extern string peak_core_DeviceDescriptor_VendorName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceDescriptor_Version")]
  public static extern string peak_core_DeviceDescriptor_Version(HandleRef jarg1);

  /// <summary>
  /// GetErrorFlags returns a raw IntPtr, not a number, so the caller wraps or reads it like any
  /// other returned object pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceReconnectInformation_GetErrorFlags")]
  public static extern IntPtr peak_core_DeviceReconnectInformation_GetErrorFlags(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceReconnectInformation_IsRemoteDeviceAcquisitionRunning")]
  public static extern bool peak_core_DeviceReconnectInformation_IsRemoteDeviceAcquisitionRunning(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceReconnectInformation_IsRemoteDeviceConfigurationRestored")]
  public static extern bool peak_core_DeviceReconnectInformation_IsRemoteDeviceConfigurationRestored(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_DeviceReconnectInformation_IsSuccessful")]
  public static extern bool peak_core_DeviceReconnectInformation_IsSuccessful(HandleRef jarg1);

  /// <summary>
  /// Takes no handle at all, so it works without any wrapper object. The list it returns comes back
  /// as a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EnvironmentInspector_CollectCTIPaths")]
  public static extern IntPtr peak_core_EnvironmentInspector_CollectCTIPaths();

  /// <summary>
  /// Data and RawData both return raw IntPtr values with the same signature.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Event_Data")]
  public static extern IntPtr peak_core_Event_Data(HandleRef jarg1);

  /// <summary>
  /// Event IDs cross as ulong by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Event_ID")]
  public static extern ulong peak_core_Event_ID(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Event_Info")]
  public static extern IntPtr peak_core_Event_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Event_RawData")]
  public static extern IntPtr peak_core_Event_RawData(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Event_Type")]
  public static extern int peak_core_Event_Type(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_ControlledEventType")]
  public static extern int peak_core_EventController_ControlledEventType(HandleRef jarg1);

  /// <summary>
  /// EventDataMaxSize and EventMaxSize come back as uint.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_EventDataMaxSize")]
  public static extern uint peak_core_EventController_EventDataMaxSize(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_EventMaxSize")]
  public static extern uint peak_core_EventController_EventMaxSize(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_FlushEvents")]
  public static extern void peak_core_EventController_FlushEvents(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_FlushPendingKillWaits")]
  public static extern void peak_core_EventController_FlushPendingKillWaits(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_Info")]
  public static extern IntPtr peak_core_EventController_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_KillWait")]
  public static extern void peak_core_EventController_KillWait(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_NumEventsFired")]
  public static extern ulong peak_core_EventController_NumEventsFired(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_NumEventsInQueue")]
  public static extern uint peak_core_EventController_NumEventsInQueue(HandleRef jarg1);

  /// <summary>
  /// Like WaitForFinishedBuffer, this takes a second handle and returns a raw pointer, and it
  /// blocks the calling thread until native code returns.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventController_WaitForEvent")]
  public static extern IntPtr peak_core_EventController_WaitForEvent(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// EnableEvents takes an int after the module handle and returns a raw IntPtr for the caller to
  /// wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventSupportingModule_EnableEvents")]
  public static extern IntPtr peak_core_EventSupportingModule_EnableEvents(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_EventSupportingModule_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_EventSupportingModule_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// The available names come back as one raw pointer to a collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_AvailableFileNames")]
  public static extern IntPtr peak_core_file_FileAdapter_AvailableFileNames(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_Delete")]
  public static extern void peak_core_file_FileAdapter_Delete(HandleRef jarg1);

  /// <summary>
  /// MaxSize and Size both come back as ulong, 64-bit unsigned, which is wider than the uint sizes
  /// used by the buffers.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_MaxSize")]
  public static extern ulong peak_core_file_FileAdapter_MaxSize(HandleRef jarg1);

  /// <summary>
  /// Read has two entry points: _0 passes two ulong values after the handle, and _1 passes one. The
  /// result is a raw pointer to the data object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_Read__SWIG_0")]
  public static extern IntPtr peak_core_file_FileAdapter_Read__SWIG_0(HandleRef jarg1, ulong jarg2, ulong jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_Read__SWIG_1")]
  public static extern IntPtr peak_core_file_FileAdapter_Read__SWIG_1(HandleRef jarg1, ulong jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_Size")]
  public static extern ulong peak_core_file_FileAdapter_Size(HandleRef jarg1);

  /// <summary>
  /// Write passes the data as another object's handle. _0 adds a ulong after it and _1 does not.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_Write__SWIG_0")]
  public static extern void peak_core_file_FileAdapter_Write__SWIG_0(HandleRef jarg1, HandleRef jarg2, ulong jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_file_FileAdapter_Write__SWIG_1")]
  public static extern void peak_core_file_FileAdapter_Write__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The FirmwareUpdateInformation getters each return a fresh managed string copied from native
  /// memory on every call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_Description")]
  public static extern string peak_core_FirmwareUpdateInformation_Description(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_FileName")]
  public static extern string peak_core_FirmwareUpdateInformation_FileName(HandleRef jarg1);

  /// <summary>
  /// IsValid is a plain bool read with the default mapping, like the other bool results.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_IsValid")]
  public static extern bool peak_core_FirmwareUpdateInformation_IsValid(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_ReleaseNotes")]
  public static extern string peak_core_FirmwareUpdateInformation_ReleaseNotes(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_ReleaseNotesURL")]
  public static extern string peak_core_FirmwareUpdateInformation_ReleaseNotesURL(HandleRef jarg1);

  /// <summary>
  /// The two persistence values come back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_SequencerSetPersistence")]
  public static extern int peak_core_FirmwareUpdateInformation_SequencerSetPersistence(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_UserSetPersistence")]
  public static extern int peak_core_FirmwareUpdateInformation_UserSetPersistence(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_Version")]
  public static extern string peak_core_FirmwareUpdateInformation_Version(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_VersionExtractionPattern")]
  public static extern string peak_core_FirmwareUpdateInformation_VersionExtractionPattern(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateInformation_VersionStyle")]
  public static extern int peak_core_FirmwareUpdateInformation_VersionStyle(HandleRef jarg1);

  /// <summary>
  /// Six Register imports, one per callback kind, each taking the observer's handle and the
  /// callback object's handle. The same keep-alive rule as for other Register imports applies to
  /// the second handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_RegisterUpdateFailed")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_RegisterUpdateFailed(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_RegisterUpdateFinished")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_RegisterUpdateFinished(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStarted")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStarted(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepFinished")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepFinished(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepProgressChanged")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepProgressChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepStarted")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_RegisterUpdateStepStarted(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The Unregister imports mirror the six Register imports one for one, with the same two-handle
  /// shape.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateFailed")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateFailed(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateFinished")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateFinished(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStarted")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStarted(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepFinished")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepFinished(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepProgressChanged")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepProgressChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepStarted")]
  public static extern void peak_core_FirmwareUpdateProgressObserver_UnregisterUpdateStepStarted(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// CollectFirmwareUpdateInformation has two entry points: _0 with a string, and _1 with a string
  /// plus another handle. Both return a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_0")]
  public static extern IntPtr peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_1")]
  public static extern IntPtr peak_core_FirmwareUpdater_CollectFirmwareUpdateInformation__SWIG_1(HandleRef jarg1, string jarg2, HandleRef jarg3);

  /// <summary>
  /// The three entry points differ only in how many trailing handles they take: five for _0, four
  /// for _1, three for _2. A null wrapper passed through getCPtr arrives as IntPtr.Zero, as the
  /// collections' getCPtr shows for a null argument.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdater_UpdateDevice__SWIG_0")]
  public static extern void peak_core_FirmwareUpdater_UpdateDevice__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4, HandleRef jarg5);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdater_UpdateDevice__SWIG_1")]
  public static extern void peak_core_FirmwareUpdater_UpdateDevice__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, HandleRef jarg4);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_FirmwareUpdater_UpdateDevice__SWIG_2")]
  public static extern void peak_core_FirmwareUpdater_UpdateDevice__SWIG_2(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// Devices returns a raw pointer to a collection object that the caller wraps.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_Devices")]
  public static extern IntPtr peak_core_Interface_Devices(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_DisplayName")]
  public static extern string peak_core_Interface_DisplayName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_ID")]
  public static extern string peak_core_Interface_ID(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_Info")]
  public static extern IntPtr peak_core_Interface_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_Key")]
  public static extern string peak_core_Interface_Key(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_ParentSystem")]
  public static extern IntPtr peak_core_Interface_ParentSystem(HandleRef jarg1);

  /// <summary>
  /// The Interface Register imports follow the two-handle pattern and return void.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_RegisterDeviceDisconnected")]
  public static extern void peak_core_Interface_RegisterDeviceDisconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_RegisterDeviceFound")]
  public static extern void peak_core_Interface_RegisterDeviceFound(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Unlike the other Register imports, this one returns an IntPtr, and its Unregister counterpart
  /// takes a HandleRef as its second argument.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_RegisterDeviceListChangedCallback")]
  public static extern IntPtr peak_core_Interface_RegisterDeviceListChangedCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_RegisterDeviceLost")]
  public static extern void peak_core_Interface_RegisterDeviceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_RegisterDeviceReconnected")]
  public static extern void peak_core_Interface_RegisterDeviceReconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_Interface_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_TLType")]
  public static extern string peak_core_Interface_TLType(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_UnregisterDeviceDisconnected")]
  public static extern void peak_core_Interface_UnregisterDeviceDisconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_UnregisterDeviceFound")]
  public static extern void peak_core_Interface_UnregisterDeviceFound(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes a HandleRef, so whatever RegisterDeviceListChangedCallback returned has to be wrapped
  /// before it can be passed back here.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_UnregisterDeviceListChangedCallback")]
  public static extern void peak_core_Interface_UnregisterDeviceListChangedCallback(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_UnregisterDeviceLost")]
  public static extern void peak_core_Interface_UnregisterDeviceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_UnregisterDeviceReconnected")]
  public static extern void peak_core_Interface_UnregisterDeviceReconnected(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// UpdateDevices passes a second handle after the interface handle and returns nothing.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Interface_UpdateDevices")]
  public static extern void peak_core_Interface_UpdateDevices(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_DisplayName")]
  public static extern string peak_core_InterfaceDescriptor_DisplayName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_Info")]
  public static extern IntPtr peak_core_InterfaceDescriptor_Info(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_Key")]
  public static extern string peak_core_InterfaceDescriptor_Key(HandleRef jarg1);

  /// <summary>
  /// OpenedInterface and OpenInterface share one signature and differ only by entry point.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_OpenedInterface")]
  public static extern IntPtr peak_core_InterfaceDescriptor_OpenedInterface(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_OpenInterface")]
  public static extern IntPtr peak_core_InterfaceDescriptor_OpenInterface(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_ParentSystem")]
  public static extern IntPtr peak_core_InterfaceDescriptor_ParentSystem(HandleRef jarg1);

  /// <summary>
  /// Same raw-pointer upcast shape as the other SWIGSmartPtrUpcast imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_InterfaceDescriptor_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_InterfaceDescriptor_TLType")]
  public static extern string peak_core_InterfaceDescriptor_TLType(HandleRef jarg1);

  /// <summary>
  /// NodeMaps returns a raw pointer to a collection object. NodeMapCollection is the wrapper shaped
  /// for such a list, with size and getitem imports of its own.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Module_NodeMaps")]
  public static extern IntPtr peak_core_Module_NodeMaps(HandleRef jarg1);

  /// <summary>
  /// Module_Port returns the port as a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Module_Port")]
  public static extern IntPtr peak_core_Module_Port(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_ModuleDescriptor_ID")]
  public static extern string peak_core_ModuleDescriptor_ID(HandleRef jarg1);

  /// <summary>
  /// FindNode and its typed variants take the node name as a string that is marshalled for the call
  /// only, and return a raw IntPtr. The typed variants share this signature exactly, so choosing
  /// the right entry point is the only difference at this layer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNode")]
  public static extern IntPtr peak_core_NodeMap_FindNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeBoolean")]
  public static extern IntPtr peak_core_NodeMap_FindNodeBoolean(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeCategory")]
  public static extern IntPtr peak_core_NodeMap_FindNodeCategory(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeCommand")]
  public static extern IntPtr peak_core_NodeMap_FindNodeCommand(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeEnumeration")]
  public static extern IntPtr peak_core_NodeMap_FindNodeEnumeration(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeEnumerationEntry")]
  public static extern IntPtr peak_core_NodeMap_FindNodeEnumerationEntry(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeFloat")]
  public static extern IntPtr peak_core_NodeMap_FindNodeFloat(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeInteger")]
  public static extern IntPtr peak_core_NodeMap_FindNodeInteger(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeRegister")]
  public static extern IntPtr peak_core_NodeMap_FindNodeRegister(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_FindNodeString")]
  public static extern IntPtr peak_core_NodeMap_FindNodeString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// NodeMap_Handle returns a bare IntPtr with no HandleRef around it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_Handle")]
  public static extern IntPtr peak_core_NodeMap_Handle(HandleRef jarg1);

  /// <summary>
  /// HasBufferSupportedChunks and HasEventSupportedData each take a second handle and return bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_HasBufferSupportedChunks")]
  public static extern bool peak_core_NodeMap_HasBufferSupportedChunks(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_HasEventSupportedData")]
  public static extern bool peak_core_NodeMap_HasEventSupportedData(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// HasNode takes the name as a string and returns bool, with no object pointer to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_HasNode")]
  public static extern bool peak_core_NodeMap_HasNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_InvalidateNodes")]
  public static extern void peak_core_NodeMap_InvalidateNodes(HandleRef jarg1);

  /// <summary>
  /// LoadFromFile and StoreToFile pass a path string that is marshalled for the duration of the
  /// call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_LoadFromFile")]
  public static extern void peak_core_NodeMap_LoadFromFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Lock and TryLock return raw pointers. Anything the caller builds from them is released through
  /// its own delete_ import.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_Lock")]
  public static extern IntPtr peak_core_NodeMap_Lock(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_Nodes")]
  public static extern IntPtr peak_core_NodeMap_Nodes(HandleRef jarg1);

  /// <summary>
  /// PollNodes passes a signed 64-bit long after the handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_PollNodes")]
  public static extern void peak_core_NodeMap_PollNodes(HandleRef jarg1, long jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_StoreToFile")]
  public static extern void peak_core_NodeMap_StoreToFile(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Same signatures as the FindNode group above. The collection getitem methods show the
  /// convention of turning a zero pointer into null.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNode")]
  public static extern IntPtr peak_core_NodeMap_TryFindNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeBoolean")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeBoolean(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeCategory")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeCategory(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeCommand")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeCommand(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeEnumeration")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeEnumeration(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeEnumerationEntry")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeEnumerationEntry(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeFloat")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeFloat(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeInteger")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeInteger(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeRegister")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeRegister(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryFindNodeString")]
  public static extern IntPtr peak_core_NodeMap_TryFindNodeString(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_TryLock")]
  public static extern IntPtr peak_core_NodeMap_TryLock(HandleRef jarg1);

  /// <summary>
  /// UpdateChunkNodes and UpdateEventNodes each pass a second handle and return void.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_UpdateChunkNodes")]
  public static extern void peak_core_NodeMap_UpdateChunkNodes(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_NodeMap_UpdateEventNodes")]
  public static extern void peak_core_NodeMap_UpdateEventNodes(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Takes no handle: each node class has its own NodeType_get entry returning an int, which cannot
  /// depend on any particular node object since none is passed.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_BooleanNode_NodeType_get")]
  public static extern int peak_core_nodes_BooleanNode_NodeType_get();

  /// <summary>
  /// SetValue passes a bool by value after the node handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_BooleanNode_SetValue")]
  public static extern void peak_core_nodes_BooleanNode_SetValue(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// Raw-pointer upcast for BooleanNode, with the same shape as the others.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_BooleanNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_BooleanNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Value has two entry points: _0 with an extra int and _1 without. Both return bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_BooleanNode_Value__SWIG_0")]
  public static extern bool peak_core_nodes_BooleanNode_Value__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_BooleanNode_Value__SWIG_1")]
  public static extern bool peak_core_nodes_BooleanNode_Value__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CategoryNode_NodeType_get")]
  public static extern int peak_core_nodes_CategoryNode_NodeType_get();

  /// <summary>
  /// SubNodes returns a raw pointer to a collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CategoryNode_SubNodes")]
  public static extern IntPtr peak_core_nodes_CategoryNode_SubNodes(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CategoryNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_CategoryNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Execute takes only the handle and returns nothing. Errors can only come back through the
  /// pending slot.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CommandNode_Execute")]
  public static extern void peak_core_nodes_CommandNode_Execute(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CommandNode_IsDone")]
  public static extern bool peak_core_nodes_CommandNode_IsDone(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CommandNode_NodeType_get")]
  public static extern int peak_core_nodes_CommandNode_NodeType_get();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CommandNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_CommandNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// WaitUntilDone has two entry points: _0 with a second handle and _1 without. Both block until
  /// native code returns.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CommandNode_WaitUntilDone__SWIG_0")]
  public static extern void peak_core_nodes_CommandNode_WaitUntilDone__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_CommandNode_WaitUntilDone__SWIG_1")]
  public static extern void peak_core_nodes_CommandNode_WaitUntilDone__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_IsSelfClearing")]
  public static extern bool peak_core_nodes_EnumerationEntryNode_IsSelfClearing(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_NodeType_get")]
  public static extern int peak_core_nodes_EnumerationEntryNode_NodeType_get();

  /// <summary>
  /// NumericValue and Value both return a signed 64-bit long.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_NumericValue")]
  public static extern long peak_core_nodes_EnumerationEntryNode_NumericValue(HandleRef jarg1);

  /// <summary>
  /// StringValue and SymbolicValue both return a fresh managed string on each call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_StringValue")]
  public static extern string peak_core_nodes_EnumerationEntryNode_StringValue(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_EnumerationEntryNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_SymbolicValue")]
  public static extern string peak_core_nodes_EnumerationEntryNode_SymbolicValue(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationEntryNode_Value")]
  public static extern long peak_core_nodes_EnumerationEntryNode_Value(HandleRef jarg1);

  /// <summary>
  /// AvailableEntries and Entries both return raw pointers to collection objects.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_AvailableEntries")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_AvailableEntries(HandleRef jarg1);

  /// <summary>
  /// CurrentEntry has two entry points, _0 with an int and _1 without, and returns a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_0")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_1")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_CurrentEntry__SWIG_1(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_Entries")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_Entries(HandleRef jarg1);

  /// <summary>
  /// FindEntry has a string overload (_0) and a long overload (_1); each is its own entry point.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_FindEntry__SWIG_0")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_FindEntry__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_FindEntry__SWIG_1")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_FindEntry__SWIG_1(HandleRef jarg1, long jarg2);

  /// <summary>
  /// HasEntry has the same string and long split as FindEntry but returns bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_HasEntry__SWIG_0")]
  public static extern bool peak_core_nodes_EnumerationNode_HasEntry__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_HasEntry__SWIG_1")]
  public static extern bool peak_core_nodes_EnumerationNode_HasEntry__SWIG_1(HandleRef jarg1, long jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_NodeType_get")]
  public static extern int peak_core_nodes_EnumerationNode_NodeType_get();

  /// <summary>
  /// Three entry points: _0 takes an entry object's handle, _1 a string, _2 a long.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_0")]
  public static extern void peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_1")]
  public static extern void peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_1(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_2")]
  public static extern void peak_core_nodes_EnumerationNode_SetCurrentEntry__SWIG_2(HandleRef jarg1, long jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// TryFindEntry has the same string and long split and return type as FindEntry.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_0")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_1")]
  public static extern IntPtr peak_core_nodes_EnumerationNode_TryFindEntry__SWIG_1(HandleRef jarg1, long jarg2);

  /// <summary>
  /// DisplayNotation comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_DisplayNotation")]
  public static extern int peak_core_nodes_FloatNode_DisplayNotation(HandleRef jarg1);

  /// <summary>
  /// DisplayPrecision comes back as a signed 64-bit long, not an int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_DisplayPrecision")]
  public static extern long peak_core_nodes_FloatNode_DisplayPrecision(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_HasConstantIncrement")]
  public static extern bool peak_core_nodes_FloatNode_HasConstantIncrement(HandleRef jarg1);

  /// <summary>
  /// Increment returns a double, while IncrementType returns an int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Increment")]
  public static extern double peak_core_nodes_FloatNode_Increment(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_IncrementType")]
  public static extern int peak_core_nodes_FloatNode_IncrementType(HandleRef jarg1);

  /// <summary>
  /// Maximum and Minimum come back as double. No range check against them happens on this side
  /// before SetValue is called.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Maximum")]
  public static extern double peak_core_nodes_FloatNode_Maximum(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Minimum")]
  public static extern double peak_core_nodes_FloatNode_Minimum(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_NodeType_get")]
  public static extern int peak_core_nodes_FloatNode_NodeType_get();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Representation")]
  public static extern int peak_core_nodes_FloatNode_Representation(HandleRef jarg1);

  /// <summary>
  /// SetValue passes a double by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_SetValue")]
  public static extern void peak_core_nodes_FloatNode_SetValue(HandleRef jarg1, double jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_FloatNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Unit returns a fresh managed string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Unit")]
  public static extern string peak_core_nodes_FloatNode_Unit(HandleRef jarg1);

  /// <summary>
  /// ValidValues returns a raw pointer to a collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_ValidValues")]
  public static extern IntPtr peak_core_nodes_FloatNode_ValidValues(HandleRef jarg1);

  /// <summary>
  /// Value has two entry points, with and without an int, both returning double.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Value__SWIG_0")]
  public static extern double peak_core_nodes_FloatNode_Value__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_FloatNode_Value__SWIG_1")]
  public static extern double peak_core_nodes_FloatNode_Value__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// IntegerNode values and limits are all signed 64-bit long, so narrowing them to int loses data
  /// above 2,147,483,647.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Increment")]
  public static extern long peak_core_nodes_IntegerNode_Increment(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_IncrementType")]
  public static extern int peak_core_nodes_IntegerNode_IncrementType(HandleRef jarg1);

  /// <summary>
  /// Maximum and Minimum come back as long.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Maximum")]
  public static extern long peak_core_nodes_IntegerNode_Maximum(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Minimum")]
  public static extern long peak_core_nodes_IntegerNode_Minimum(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_NodeType_get")]
  public static extern int peak_core_nodes_IntegerNode_NodeType_get();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Representation")]
  public static extern int peak_core_nodes_IntegerNode_Representation(HandleRef jarg1);

  /// <summary>
  /// SetValue passes a long by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_SetValue")]
  public static extern void peak_core_nodes_IntegerNode_SetValue(HandleRef jarg1, long jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_IntegerNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Unit")]
  public static extern string peak_core_nodes_IntegerNode_Unit(HandleRef jarg1);

  /// <summary>
  /// ValidValues returns a raw pointer. LongCollection is the read-only wrapper here whose elements
  /// come back as long.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_ValidValues")]
  public static extern IntPtr peak_core_nodes_IntegerNode_ValidValues(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Value__SWIG_0")]
  public static extern long peak_core_nodes_IntegerNode_Value__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_IntegerNode_Value__SWIG_1")]
  public static extern long peak_core_nodes_IntegerNode_Value__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// AccessStatus comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_AccessStatus")]
  public static extern int peak_core_nodes_Node_AccessStatus(HandleRef jarg1);

  /// <summary>
  /// CachingMode comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_CachingMode")]
  public static extern int peak_core_nodes_Node_CachingMode(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_Description")]
  public static extern string peak_core_nodes_Node_Description(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_DisplayName")]
  public static extern string peak_core_nodes_Node_DisplayName(HandleRef jarg1);

  /// <summary>
  /// Ten FindInvalidatedNode entry points share the signature (handle, string) returning IntPtr and
  /// differ only in their typed suffix.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNode")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeBoolean")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeBoolean(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeCategory")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeCategory(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeCommand")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeCommand(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeEnumeration")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeEnumeration(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeEnumerationEntry")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeEnumerationEntry(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeFloat")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeFloat(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeInteger")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeInteger(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeRegister")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeRegister(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatedNodeString")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatedNodeString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The FindInvalidatingNode group repeats the same ten-variant shape.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNode")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeBoolean")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeBoolean(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeCategory")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeCategory(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeCommand")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeCommand(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeEnumeration")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeEnumeration(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeEnumerationEntry")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeEnumerationEntry(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeFloat")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeFloat(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeInteger")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeInteger(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeRegister")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeRegister(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindInvalidatingNodeString")]
  public static extern IntPtr peak_core_nodes_Node_FindInvalidatingNodeString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The FindSelectedNode group repeats the same ten-variant shape.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNode")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeBoolean")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeBoolean(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeCategory")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeCategory(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeCommand")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeCommand(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeEnumeration")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeEnumeration(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeEnumerationEntry")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeEnumerationEntry(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeFloat")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeFloat(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeInteger")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeInteger(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeRegister")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeRegister(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectedNodeString")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectedNodeString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// The FindSelectingNode group repeats the same ten-variant shape.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNode")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNode(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeBoolean")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeBoolean(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeCategory")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeCategory(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeCommand")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeCommand(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeEnumeration")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeEnumeration(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeEnumerationEntry")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeEnumerationEntry(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeFloat")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeFloat(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeInteger")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeInteger(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeRegister")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeRegister(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_FindSelectingNodeString")]
  public static extern IntPtr peak_core_nodes_Node_FindSelectingNodeString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// InvalidatedNodes, InvalidatingNodes, SelectedNodes and SelectingNodes each return a raw
  /// pointer to a collection object. NodeCollection is the read-only wrapper shaped for lists of
  /// nodes.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_InvalidatedNodes")]
  public static extern IntPtr peak_core_nodes_Node_InvalidatedNodes(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_InvalidatingNodes")]
  public static extern IntPtr peak_core_nodes_Node_InvalidatingNodes(HandleRef jarg1);

  /// <summary>
  /// The Is* imports each take only the handle and return bool with the default mapping.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsAccessStatusCacheable")]
  public static extern bool peak_core_nodes_Node_IsAccessStatusCacheable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsAvailable")]
  public static extern bool peak_core_nodes_Node_IsAvailable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsCacheable")]
  public static extern bool peak_core_nodes_Node_IsCacheable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsDeprecated")]
  public static extern bool peak_core_nodes_Node_IsDeprecated(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsFeature")]
  public static extern bool peak_core_nodes_Node_IsFeature(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsImplemented")]
  public static extern bool peak_core_nodes_Node_IsImplemented(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsReadable")]
  public static extern bool peak_core_nodes_Node_IsReadable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsStreamable")]
  public static extern bool peak_core_nodes_Node_IsStreamable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_IsWriteable")]
  public static extern bool peak_core_nodes_Node_IsWriteable(HandleRef jarg1);

  /// <summary>
  /// Name returns a fresh managed string on each call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_Name")]
  public static extern string peak_core_nodes_Node_Name(HandleRef jarg1);

  /// <summary>
  /// Namespace comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_Namespace")]
  public static extern int peak_core_nodes_Node_Namespace(HandleRef jarg1);

  /// <summary>
  /// ParentNodeMap returns a raw pointer, so wrapping it gives a new wrapper object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_ParentNodeMap")]
  public static extern IntPtr peak_core_nodes_Node_ParentNodeMap(HandleRef jarg1);

  /// <summary>
  /// PollingTime comes back as a signed long.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_PollingTime")]
  public static extern long peak_core_nodes_Node_PollingTime(HandleRef jarg1);

  /// <summary>
  /// RegisterChanged and UnregisterChanged follow the two-handle pattern. The second wrapper needs
  /// keeping alive between the two calls if native code holds it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_RegisterChanged")]
  public static extern void peak_core_nodes_Node_RegisterChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_SelectedNodes")]
  public static extern IntPtr peak_core_nodes_Node_SelectedNodes(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_SelectingNodes")]
  public static extern IntPtr peak_core_nodes_Node_SelectingNodes(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_ToolTip")]
  public static extern string peak_core_nodes_Node_ToolTip(HandleRef jarg1);

  /// <summary>
  /// Type comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_Type")]
  public static extern int peak_core_nodes_Node_Type(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_UnregisterChanged")]
  public static extern void peak_core_nodes_Node_UnregisterChanged(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Visibility comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_Node_Visibility")]
  public static extern int peak_core_nodes_Node_Visibility(HandleRef jarg1);

  /// <summary>
  /// Address comes back as ulong and Length as uint.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_Address")]
  public static extern ulong peak_core_nodes_RegisterNode_Address(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_Length")]
  public static extern uint peak_core_nodes_RegisterNode_Length(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_NodeType_get")]
  public static extern int peak_core_nodes_RegisterNode_NodeType_get();

  /// <summary>
  /// Read has two entry points: _0 passes a uint and an int, _1 passes only the uint. The data
  /// comes back as a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_Read__SWIG_0")]
  public static extern IntPtr peak_core_nodes_RegisterNode_Read__SWIG_0(HandleRef jarg1, uint jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_Read__SWIG_1")]
  public static extern IntPtr peak_core_nodes_RegisterNode_Read__SWIG_1(HandleRef jarg1, uint jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_RegisterNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Write passes the data as a handle. _1 adds a uint after it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_Write__SWIG_0")]
  public static extern void peak_core_nodes_RegisterNode_Write__SWIG_0(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_RegisterNode_Write__SWIG_1")]
  public static extern void peak_core_nodes_RegisterNode_Write__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// MaximumLength comes back as a signed long.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_StringNode_MaximumLength")]
  public static extern long peak_core_nodes_StringNode_MaximumLength(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_StringNode_NodeType_get")]
  public static extern int peak_core_nodes_StringNode_NodeType_get();

  /// <summary>
  /// SetValue passes the string for the duration of the call only.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_StringNode_SetValue")]
  public static extern void peak_core_nodes_StringNode_SetValue(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_StringNode_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_nodes_StringNode_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// Value has two entry points, with and without an int, both returning a fresh managed string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_StringNode_Value__SWIG_0")]
  public static extern string peak_core_nodes_StringNode_Value__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_nodes_StringNode_Value__SWIG_1")]
  public static extern string peak_core_nodes_StringNode_Value__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// DataEndianness comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_DataEndianness")]
  public static extern int peak_core_Port_DataEndianness(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_ID")]
  public static extern string peak_core_Port_ID(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_Info")]
  public static extern IntPtr peak_core_Port_Info(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The Port Is* flags each return bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_IsAvailable")]
  public static extern bool peak_core_Port_IsAvailable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_IsImplemented")]
  public static extern bool peak_core_Port_IsImplemented(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_IsReadable")]
  public static extern bool peak_core_Port_IsReadable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_IsWritable")]
  public static extern bool peak_core_Port_IsWritable(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_ModelName")]
  public static extern string peak_core_Port_ModelName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_ModuleName")]
  public static extern string peak_core_Port_ModuleName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_Name")]
  public static extern string peak_core_Port_Name(HandleRef jarg1);

  /// <summary>
  /// Port_Read passes a ulong and a uint after the handle and returns a raw pointer to the data
  /// object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_Read")]
  public static extern IntPtr peak_core_Port_Read(HandleRef jarg1, ulong jarg2, uint jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_TLType")]
  public static extern string peak_core_Port_TLType(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_URLs")]
  public static extern IntPtr peak_core_Port_URLs(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_VendorName")]
  public static extern string peak_core_Port_VendorName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_Version")]
  public static extern string peak_core_Port_Version(HandleRef jarg1);

  /// <summary>
  /// Port_Write passes a ulong and then the data object's handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Port_Write")]
  public static extern void peak_core_Port_Write(HandleRef jarg1, ulong jarg2, HandleRef jarg3);

  /// <summary>
  /// FileName returns a fresh managed string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileName")]
  public static extern string peak_core_PortURL_FileName(HandleRef jarg1);

  /// <summary>
  /// FileRegisterAddress and FileSize come back as ulong.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileRegisterAddress")]
  public static extern ulong peak_core_PortURL_FileRegisterAddress(HandleRef jarg1);

  /// <summary>
  /// The schema version parts come back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileSchemaVersionMajor")]
  public static extern int peak_core_PortURL_FileSchemaVersionMajor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileSchemaVersionMinor")]
  public static extern int peak_core_PortURL_FileSchemaVersionMinor(HandleRef jarg1);

  /// <summary>
  /// FileSHA1Hash returns a raw pointer to an object rather than a string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileSHA1Hash")]
  public static extern IntPtr peak_core_PortURL_FileSHA1Hash(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileSize")]
  public static extern ulong peak_core_PortURL_FileSize(HandleRef jarg1);

  /// <summary>
  /// The file version parts come back as int, unlike Version's uint parts.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileVersionMajor")]
  public static extern int peak_core_PortURL_FileVersionMajor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileVersionMinor")]
  public static extern int peak_core_PortURL_FileVersionMinor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_FileVersionSubminor")]
  public static extern int peak_core_PortURL_FileVersionSubminor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_Info")]
  public static extern IntPtr peak_core_PortURL_Info(HandleRef jarg1, int jarg2);

  /// <summary>
  /// ParentPort returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_ParentPort")]
  public static extern IntPtr peak_core_PortURL_ParentPort(HandleRef jarg1);

  /// <summary>
  /// Scheme comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_Scheme")]
  public static extern int peak_core_PortURL_Scheme(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_PortURL_URL")]
  public static extern string peak_core_PortURL_URL(HandleRef jarg1);

  /// <summary>
  /// Key returns a fresh managed string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_ProducerLibrary_Key")]
  public static extern string peak_core_ProducerLibrary_Key(HandleRef jarg1);

  /// <summary>
  /// Takes only a string and no handle, so it can be called without any wrapper object. The result
  /// comes back as a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_ProducerLibrary_Open")]
  public static extern IntPtr peak_core_ProducerLibrary_Open(string jarg1);

  /// <summary>
  /// ProducerLibrary_System returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_ProducerLibrary_System")]
  public static extern IntPtr peak_core_ProducerLibrary_System(HandleRef jarg1);

  /// <summary>
  /// Data_get and Data_set are a get/set pair on one value. The setter passes another object's
  /// handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_RawInformation_Data_get")]
  public static extern IntPtr peak_core_RawInformation_Data_get(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_RawInformation_Data_set")]
  public static extern void peak_core_RawInformation_Data_set(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// DataType_get and DataType_set pass the value as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_RawInformation_DataType_get")]
  public static extern int peak_core_RawInformation_DataType_get(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_RawInformation_DataType_set")]
  public static extern void peak_core_RawInformation_DataType_set(HandleRef jarg1, int jarg2);

  /// <summary>
  /// LocalDevice returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_RemoteDevice_LocalDevice")]
  public static extern IntPtr peak_core_RemoteDevice_LocalDevice(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_RemoteDevice_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_RemoteDevice_SWIGSmartPtrUpcast(IntPtr jarg1);

  /// <summary>
  /// CharacterEncoding comes back as int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_CharacterEncoding")]
  public static extern int peak_core_System_CharacterEncoding(HandleRef jarg1);

  /// <summary>
  /// CTIFileName and CTIFullPath each return a fresh managed string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_CTIFileName")]
  public static extern string peak_core_System_CTIFileName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_CTIFullPath")]
  public static extern string peak_core_System_CTIFullPath(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_DisplayName")]
  public static extern string peak_core_System_DisplayName(HandleRef jarg1);

  /// <summary>
  /// The GenTL version parts come back as uint.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_GenTLVersionMajor")]
  public static extern uint peak_core_System_GenTLVersionMajor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_GenTLVersionMinor")]
  public static extern uint peak_core_System_GenTLVersionMinor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_ID")]
  public static extern string peak_core_System_ID(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_Info")]
  public static extern IntPtr peak_core_System_Info(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Interfaces returns a raw pointer to a collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_Interfaces")]
  public static extern IntPtr peak_core_System_Interfaces(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_Key")]
  public static extern string peak_core_System_Key(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_ModelName")]
  public static extern string peak_core_System_ModelName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_ParentLibrary")]
  public static extern IntPtr peak_core_System_ParentLibrary(HandleRef jarg1);

  /// <summary>
  /// RegisterInterfaceFound and RegisterInterfaceLost follow the two-handle pattern.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_RegisterInterfaceFound")]
  public static extern void peak_core_System_RegisterInterfaceFound(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_RegisterInterfaceLost")]
  public static extern void peak_core_System_RegisterInterfaceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_System_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_TLType")]
  public static extern string peak_core_System_TLType(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_UnregisterInterfaceFound")]
  public static extern void peak_core_System_UnregisterInterfaceFound(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_UnregisterInterfaceLost")]
  public static extern void peak_core_System_UnregisterInterfaceLost(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// UpdateInterfaces passes a second handle and returns void.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_UpdateInterfaces")]
  public static extern void peak_core_System_UpdateInterfaces(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_VendorName")]
  public static extern string peak_core_System_VendorName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_System_Version")]
  public static extern string peak_core_System_Version(HandleRef jarg1);

  /// <summary>
  /// SystemDescriptor repeats System's getters (CharacterEncoding, CTIFileName, CTIFullPath,
  /// DisplayName, GenTL versions, Info, Key, ModelName, ParentLibrary, TLType, VendorName, Version)
  /// through its own entry points.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_CharacterEncoding")]
  public static extern int peak_core_SystemDescriptor_CharacterEncoding(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_CTIFileName")]
  public static extern string peak_core_SystemDescriptor_CTIFileName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_CTIFullPath")]
  public static extern string peak_core_SystemDescriptor_CTIFullPath(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_DisplayName")]
  public static extern string peak_core_SystemDescriptor_DisplayName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_GenTLVersionMajor")]
  public static extern uint peak_core_SystemDescriptor_GenTLVersionMajor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_GenTLVersionMinor")]
  public static extern uint peak_core_SystemDescriptor_GenTLVersionMinor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_Info")]
  public static extern IntPtr peak_core_SystemDescriptor_Info(HandleRef jarg1, int jarg2);

  /// <summary>
  /// IsOpened returns bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_IsOpened")]
  public static extern bool peak_core_SystemDescriptor_IsOpened(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_Key")]
  public static extern string peak_core_SystemDescriptor_Key(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_ModelName")]
  public static extern string peak_core_SystemDescriptor_ModelName(HandleRef jarg1);

  /// <summary>
  /// OpenedSystem and OpenSystem share one signature.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_OpenedSystem")]
  public static extern IntPtr peak_core_SystemDescriptor_OpenedSystem(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_OpenSystem")]
  public static extern IntPtr peak_core_SystemDescriptor_OpenSystem(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_ParentLibrary")]
  public static extern IntPtr peak_core_SystemDescriptor_ParentLibrary(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_SWIGSmartPtrUpcast")]
  public static extern IntPtr peak_core_SystemDescriptor_SWIGSmartPtrUpcast(IntPtr jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_TLType")]
  public static extern string peak_core_SystemDescriptor_TLType(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_VendorName")]
  public static extern string peak_core_SystemDescriptor_VendorName(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_SystemDescriptor_Version")]
  public static extern string peak_core_SystemDescriptor_Version(HandleRef jarg1);

  /// <summary>
  /// Takes no handle and reads the value on every call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Timeout_INFINITE_TIMEOUT_get")]
  public static extern ulong peak_core_Timeout_INFINITE_TIMEOUT_get();

  /// <summary>
  /// Major, Minor and Subminor come back as uint, matching the three uint arguments of
  /// new_peak_core_Version__SWIG_0.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Version_Major")]
  public static extern uint peak_core_Version_Major(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Version_Minor")]
  public static extern uint peak_core_Version_Minor(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Version_Subminor")]
  public static extern uint peak_core_Version_Subminor(HandleRef jarg1);

  /// <summary>
  /// ToString returns a fresh managed string.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_core_Version_ToString")]
  public static extern string peak_core_Version_ToString(HandleRef jarg1);

  /// <summary>
  /// AddProducerLibrary has two entry points: _0 with a string and _1 with another handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_AddProducerLibrary__SWIG_0")]
  public static extern void peak_DeviceManager_AddProducerLibrary__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_AddProducerLibrary__SWIG_1")]
  public static extern void peak_DeviceManager_AddProducerLibrary__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Devices returns a raw pointer to a collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Devices")]
  public static extern IntPtr peak_DeviceManager_Devices(HandleRef jarg1);

  /// <summary>
  /// DeviceUpdateTimeout returns a raw pointer, while SetDeviceUpdateTimeout takes a HandleRef, so
  /// the value crosses as an object both ways.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_DeviceUpdateTimeout")]
  public static extern IntPtr peak_DeviceManager_DeviceUpdateTimeout(HandleRef jarg1);

  /// <summary>
  /// Takes no arguments and returns a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Instance")]
  public static extern IntPtr peak_DeviceManager_Instance();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Interfaces")]
  public static extern IntPtr peak_DeviceManager_Interfaces(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_InterfaceUpdateTimeout")]
  public static extern IntPtr peak_DeviceManager_InterfaceUpdateTimeout(HandleRef jarg1);

  /// <summary>
  /// The DeviceManager Register imports follow the two-handle pattern and return void.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterDeviceDisconnected")]
  public static extern void peak_DeviceManager_RegisterDeviceDisconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterDeviceFound")]
  public static extern void peak_DeviceManager_RegisterDeviceFound(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Unlike Interface's RegisterDeviceListChangedCallback, this Register returns void.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterDeviceListChanged")]
  public static extern void peak_DeviceManager_RegisterDeviceListChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterDeviceLost")]
  public static extern void peak_DeviceManager_RegisterDeviceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterDeviceReconnected")]
  public static extern void peak_DeviceManager_RegisterDeviceReconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterInterfaceFound")]
  public static extern void peak_DeviceManager_RegisterInterfaceFound(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterInterfaceLost")]
  public static extern void peak_DeviceManager_RegisterInterfaceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_RegisterSystemFound")]
  public static extern void peak_DeviceManager_RegisterSystemFound(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Reset has two entry points, with and without an int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Reset__SWIG_0")]
  public static extern void peak_DeviceManager_Reset__SWIG_0(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Reset__SWIG_1")]
  public static extern void peak_DeviceManager_Reset__SWIG_1(HandleRef jarg1);

  /// <summary>
  /// SetDeviceUpdateTimeout and SetInterfaceUpdateTimeout pass a second handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_SetDeviceUpdateTimeout")]
  public static extern void peak_DeviceManager_SetDeviceUpdateTimeout(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_SetInterfaceUpdateTimeout")]
  public static extern void peak_DeviceManager_SetInterfaceUpdateTimeout(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Systems returns a raw pointer to a collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Systems")]
  public static extern IntPtr peak_DeviceManager_Systems(HandleRef jarg1);

  /// <summary>
  /// The Unregister imports mirror the Register ones with the same two-handle shape.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterDeviceDisconnected")]
  public static extern void peak_DeviceManager_UnregisterDeviceDisconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterDeviceFound")]
  public static extern void peak_DeviceManager_UnregisterDeviceFound(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterDeviceListChanged")]
  public static extern void peak_DeviceManager_UnregisterDeviceListChanged(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterDeviceLost")]
  public static extern void peak_DeviceManager_UnregisterDeviceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterDeviceReconnected")]
  public static extern void peak_DeviceManager_UnregisterDeviceReconnected(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterInterfaceFound")]
  public static extern void peak_DeviceManager_UnregisterInterfaceFound(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterInterfaceLost")]
  public static extern void peak_DeviceManager_UnregisterInterfaceLost(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_UnregisterSystemFound")]
  public static extern void peak_DeviceManager_UnregisterSystemFound(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Update has three entry points: _0 with an int and a handle, _1 with the int only, _2 with
  /// neither.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Update__SWIG_0")]
  public static extern void peak_DeviceManager_Update__SWIG_0(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Update__SWIG_1")]
  public static extern void peak_DeviceManager_Update__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_DeviceManager_Update__SWIG_2")]
  public static extern void peak_DeviceManager_Update__SWIG_2(HandleRef jarg1);

  /// <summary>
  /// Library_Close and Library_Initialize take no arguments and return nothing.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_Library_Close")]
  public static extern void peak_Library_Close();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_Library_Initialize")]
  public static extern void peak_Library_Initialize();

  /// <summary>
  /// Library_Version returns a raw pointer to an object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_peak_Library_Version")]
  public static extern IntPtr peak_Library_Version();

  /// <summary>
  /// The DeviceDescriptorCollection list operations each take the collection's handle first.
  /// Element arguments cross as another HandleRef.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Add")]
  public static extern void std_DeviceDescriptorCollection_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_AddRange")]
  public static extern void std_DeviceDescriptorCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// capacity returns uint, and reserve takes a uint.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_capacity")]
  public static extern uint std_DeviceDescriptorCollection_capacity(HandleRef jarg1);

  /// <summary>
  /// Clear takes only the handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Clear")]
  public static extern void std_DeviceDescriptorCollection_Clear(HandleRef jarg1);

  /// <summary>
  /// Contains passes an element handle and returns bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Contains")]
  public static extern bool std_DeviceDescriptorCollection_Contains(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// empty returns bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_empty")]
  public static extern bool std_DeviceDescriptorCollection_empty(HandleRef jarg1);

  /// <summary>
  /// getitem and getitemcopy share one signature, a handle and an int index, and both return a raw
  /// pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_getitem")]
  public static extern IntPtr std_DeviceDescriptorCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_getitemcopy")]
  public static extern IntPtr std_DeviceDescriptorCollection_getitemcopy(HandleRef jarg1, int jarg2);

  /// <summary>
  /// GetRange passes two ints and returns a raw pointer to a new collection object.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_GetRange")]
  public static extern IntPtr std_DeviceDescriptorCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// IndexOf and LastIndexOf return a signed int.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_IndexOf")]
  public static extern int std_DeviceDescriptorCollection_IndexOf(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Insert passes an int index and then the element handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Insert")]
  public static extern void std_DeviceDescriptorCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_InsertRange")]
  public static extern void std_DeviceDescriptorCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_LastIndexOf")]
  public static extern int std_DeviceDescriptorCollection_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Remove returns bool.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Remove")]
  public static extern bool std_DeviceDescriptorCollection_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_RemoveAt")]
  public static extern void std_DeviceDescriptorCollection_RemoveAt(HandleRef jarg1, int jarg2);

  /// <summary>
  /// RemoveRange passes two ints after the handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_RemoveRange")]
  public static extern void std_DeviceDescriptorCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes an element handle and an int count and returns a raw pointer to a new collection.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Repeat")]
  public static extern IntPtr std_DeviceDescriptorCollection_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_reserve")]
  public static extern void std_DeviceDescriptorCollection_reserve(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// Reverse has two entry points: _0 with no range and _1 with two ints.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Reverse__SWIG_0")]
  public static extern void std_DeviceDescriptorCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_Reverse__SWIG_1")]
  public static extern void std_DeviceDescriptorCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// setitem passes an int index and the element handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_setitem")]
  public static extern void std_DeviceDescriptorCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// SetRange passes an int index and another collection's handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_SetRange")]
  public static extern void std_DeviceDescriptorCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// size returns uint, like every size import here.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DeviceDescriptorCollection_size")]
  public static extern uint std_DeviceDescriptorCollection_size(HandleRef jarg1);

  /// <summary>
  /// DoubleCollection elements cross by value as double, so no element wrapper is involved.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Add")]
  public static extern void std_DoubleCollection_Add(HandleRef jarg1, double jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_AddRange")]
  public static extern void std_DoubleCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_capacity")]
  public static extern uint std_DoubleCollection_capacity(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Clear")]
  public static extern void std_DoubleCollection_Clear(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Contains")]
  public static extern bool std_DoubleCollection_Contains(HandleRef jarg1, double jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_empty")]
  public static extern bool std_DoubleCollection_empty(HandleRef jarg1);

  /// <summary>
  /// getitem returns the double by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_getitem")]
  public static extern double std_DoubleCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_getitemcopy")]
  public static extern double std_DoubleCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_GetRange")]
  public static extern IntPtr std_DoubleCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_IndexOf")]
  public static extern int std_DoubleCollection_IndexOf(HandleRef jarg1, double jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Insert")]
  public static extern void std_DoubleCollection_Insert(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_InsertRange")]
  public static extern void std_DoubleCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_LastIndexOf")]
  public static extern int std_DoubleCollection_LastIndexOf(HandleRef jarg1, double jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Remove")]
  public static extern bool std_DoubleCollection_Remove(HandleRef jarg1, double jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_RemoveAt")]
  public static extern void std_DoubleCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_RemoveRange")]
  public static extern void std_DoubleCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes a double value and an int count, with no collection handle.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Repeat")]
  public static extern IntPtr std_DoubleCollection_Repeat(double jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_reserve")]
  public static extern void std_DoubleCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Reverse__SWIG_0")]
  public static extern void std_DoubleCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_Reverse__SWIG_1")]
  public static extern void std_DoubleCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_setitem")]
  public static extern void std_DoubleCollection_setitem(HandleRef jarg1, int jarg2, double jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_SetRange")]
  public static extern void std_DoubleCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  /// <summary>
  /// size returns uint.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DoubleCollection_size")]
  public static extern uint std_DoubleCollection_size(HandleRef jarg1);

  /// <summary>
  /// The EnumerationEntryNodeCollection operations mirror the DeviceDescriptorCollection ones, with
  /// elements passed as handles.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Add")]
  public static extern void std_EnumerationEntryNodeCollection_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_AddRange")]
  public static extern void std_EnumerationEntryNodeCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_capacity")]
  public static extern uint std_EnumerationEntryNodeCollection_capacity(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Clear")]
  public static extern void std_EnumerationEntryNodeCollection_Clear(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Contains")]
  public static extern bool std_EnumerationEntryNodeCollection_Contains(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_empty")]
  public static extern bool std_EnumerationEntryNodeCollection_empty(HandleRef jarg1);

  /// <summary>
  /// getitem returns a raw pointer for the caller to wrap.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_getitem")]
  public static extern IntPtr std_EnumerationEntryNodeCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_getitemcopy")]
  public static extern IntPtr std_EnumerationEntryNodeCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_GetRange")]
  public static extern IntPtr std_EnumerationEntryNodeCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_IndexOf")]
  public static extern int std_EnumerationEntryNodeCollection_IndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Insert")]
  public static extern void std_EnumerationEntryNodeCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_InsertRange")]
  public static extern void std_EnumerationEntryNodeCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_LastIndexOf")]
  public static extern int std_EnumerationEntryNodeCollection_LastIndexOf(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Remove")]
  public static extern bool std_EnumerationEntryNodeCollection_Remove(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_RemoveAt")]
  public static extern void std_EnumerationEntryNodeCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_RemoveRange")]
  public static extern void std_EnumerationEntryNodeCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Repeat")]
  public static extern IntPtr std_EnumerationEntryNodeCollection_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_reserve")]
  public static extern void std_EnumerationEntryNodeCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Reverse__SWIG_0")]
  public static extern void std_EnumerationEntryNodeCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_Reverse__SWIG_1")]
  public static extern void std_EnumerationEntryNodeCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_setitem")]
  public static extern void std_EnumerationEntryNodeCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_SetRange")]
  public static extern void std_EnumerationEntryNodeCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_EnumerationEntryNodeCollection_size")]
  public static extern uint std_EnumerationEntryNodeCollection_size(HandleRef jarg1);

  /// <summary>
  /// SystemCollection has no Contains, IndexOf, LastIndexOf or Remove entry points, so a lookup by
  /// value has to be done in managed code over getitem.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_Add")]
  public static extern void std_SystemCollection_Add(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_AddRange")]
  public static extern void std_SystemCollection_AddRange(HandleRef jarg1, HandleRef jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_capacity")]
  public static extern uint std_SystemCollection_capacity(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_Clear")]
  public static extern void std_SystemCollection_Clear(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_empty")]
  public static extern bool std_SystemCollection_empty(HandleRef jarg1);

  /// <summary>
  /// getitem returns a raw pointer.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_getitem")]
  public static extern IntPtr std_SystemCollection_getitem(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_getitemcopy")]
  public static extern IntPtr std_SystemCollection_getitemcopy(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_GetRange")]
  public static extern IntPtr std_SystemCollection_GetRange(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_Insert")]
  public static extern void std_SystemCollection_Insert(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_InsertRange")]
  public static extern void std_SystemCollection_InsertRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_RemoveAt")]
  public static extern void std_SystemCollection_RemoveAt(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_RemoveRange")]
  public static extern void std_SystemCollection_RemoveRange(HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Repeat takes an element handle and a count.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_Repeat")]
  public static extern IntPtr std_SystemCollection_Repeat(HandleRef jarg1, int jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_reserve")]
  public static extern void std_SystemCollection_reserve(HandleRef jarg1, uint jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_Reverse__SWIG_0")]
  public static extern void std_SystemCollection_Reverse__SWIG_0(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_Reverse__SWIG_1")]
  public static extern void std_SystemCollection_Reverse__SWIG_1(HandleRef jarg1, int jarg2, int jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_setitem")]
  public static extern void std_SystemCollection_setitem(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_SetRange")]
  public static extern void std_SystemCollection_SetRange(HandleRef jarg1, int jarg2, HandleRef jarg3);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_SystemCollection_size")]
  public static extern uint std_SystemCollection_size(HandleRef jarg1);

  /// <summary>
  /// Same delegate lifetime rule as the other _director_connect imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_SystemInterfaceFound_director_connect")]
  public static extern void SystemInterfaceFound_director_connect(HandleRef jarg1, SystemInterfaceFound.SwigDelegateSystemInterfaceFound_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_SystemInterfaceLost_director_connect")]
  public static extern void SystemInterfaceLost_director_connect(HandleRef jarg1, SystemInterfaceLost.SwigDelegateSystemInterfaceLost_0 jarg2);

  /// <summary>
  /// ByteCollection has only five entry points: new, delete, Add, size and getitem.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_std_ByteCollection__SWIG_0")]
  public static extern IntPtr new_std_ByteCollection__SWIG_0();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_ByteCollection")]
  public static extern void delete_std_ByteCollection(HandleRef jarg1);

  /// <summary>
  /// Add passes a single byte by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_ByteCollection_Add")]
  public static extern void std_ByteCollection_Add(HandleRef jarg1, byte jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_ByteCollection_size")]
  public static extern uint std_ByteCollection_size(HandleRef jarg1);

  /// <summary>
  /// getitem returns the byte by value.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_ByteCollection_getitem")]
  public static extern byte std_ByteCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called by NodeCollection.Dispose only while swigCMemOwn is true; the flag is cleared before
  /// the call.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_NodeCollection")]
  public static extern void delete_std_NodeCollection(HandleRef jarg1);

  /// <summary>
  /// Count casts this uint to int in an unchecked context: 3,000,000,000 becomes -1,294,967,296,
  /// and MoveNext then sees 0 &lt; size as false and yields nothing. A foreach over n elements
  /// calls this n+2 times: once in the enumerator constructor and once per MoveNext, including the
  /// final one.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_NodeCollection_size")]
  public static extern uint std_NodeCollection_size(HandleRef jarg1);

  /// <summary>
  /// A zero pointer makes getitem return null. MoveNext still returns true, but Current then throws
  /// "Collection modified." for that index.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_NodeCollection_getitem")]
  public static extern IntPtr std_NodeCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called by StringCollection.Dispose under the same ownership rule.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_StringCollection")]
  public static extern void delete_std_StringCollection(HandleRef jarg1);

  /// <summary>
  /// size feeds Count, which every MoveNext compares with the size captured at the start. A change
  /// ends the loop with false rather than an exception.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_StringCollection_size")]
  public static extern uint std_StringCollection_size(HandleRef jarg1);

  /// <summary>
  /// Returns the element as a managed string copied from native memory. A null result passes
  /// through getitem, and the enumerator's Current then throws "Collection modified."
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_StringCollection_getitem")]
  public static extern string std_StringCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// FirmwareUpdateInformationCollection has only delete, size and getitem imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_FirmwareUpdateInformationCollection")]
  public static extern void delete_std_FirmwareUpdateInformationCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_FirmwareUpdateInformationCollection_size")]
  public static extern uint std_FirmwareUpdateInformationCollection_size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_FirmwareUpdateInformationCollection_getitem")]
  public static extern IntPtr std_FirmwareUpdateInformationCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called by PortURLCollection.Dispose under the ownership rule.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_PortURLCollection")]
  public static extern void delete_std_PortURLCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_PortURLCollection_size")]
  public static extern uint std_PortURLCollection_size(HandleRef jarg1);

  /// <summary>
  /// getitem wraps each non-zero result in a new PortURL; a zero result becomes null.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_PortURLCollection_getitem")]
  public static extern IntPtr std_PortURLCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called by NodeMapCollection.Dispose.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_NodeMapCollection")]
  public static extern void delete_std_NodeMapCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_NodeMapCollection_size")]
  public static extern uint std_NodeMapCollection_size(HandleRef jarg1);

  /// <summary>
  /// A zero result becomes null, and Current then throws for that index.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_NodeMapCollection_getitem")]
  public static extern IntPtr std_NodeMapCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called by LongCollection.Dispose.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_LongCollection")]
  public static extern void delete_std_LongCollection(HandleRef jarg1);

  /// <summary>
  /// size feeds Count and the enumerator's checks.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_LongCollection_size")]
  public static extern uint std_LongCollection_size(HandleRef jarg1);

  /// <summary>
  /// Returns the long by value. The enumerator boxes it into currentObject, which is never null, so
  /// Current cannot throw "Collection modified." for a value read this way.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_LongCollection_getitem")]
  public static extern long std_LongCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Called by InterfaceDescriptorCollection.Dispose.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_InterfaceDescriptorCollection")]
  public static extern void delete_std_InterfaceDescriptorCollection(HandleRef jarg1);

  /// <summary>
  /// size feeds Count.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_InterfaceDescriptorCollection_size")]
  public static extern uint std_InterfaceDescriptorCollection_size(HandleRef jarg1);

  /// <summary>
  /// A non-zero result is wrapped as a new InterfaceDescriptor; a zero result becomes null.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_InterfaceDescriptorCollection_getitem")]
  public static extern IntPtr std_InterfaceDescriptorCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// InterfaceCollection has only delete, size and getitem imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_InterfaceCollection")]
  public static extern void delete_std_InterfaceCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_InterfaceCollection_size")]
  public static extern uint std_InterfaceCollection_size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_InterfaceCollection_getitem")]
  public static extern IntPtr std_InterfaceCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// DataStreamDescriptorCollection has only delete, size and getitem imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_DataStreamDescriptorCollection")]
  public static extern void delete_std_DataStreamDescriptorCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DataStreamDescriptorCollection_size")]
  public static extern uint std_DataStreamDescriptorCollection_size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_DataStreamDescriptorCollection_getitem")]
  public static extern IntPtr std_DataStreamDescriptorCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// BufferPartCollection has only delete, size and getitem imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_BufferPartCollection")]
  public static extern void delete_std_BufferPartCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_BufferPartCollection_size")]
  public static extern uint std_BufferPartCollection_size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_BufferPartCollection_getitem")]
  public static extern IntPtr std_BufferPartCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// BufferCollection has only delete, size and getitem imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_BufferCollection")]
  public static extern void delete_std_BufferCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_BufferCollection_size")]
  public static extern uint std_BufferCollection_size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_BufferCollection_getitem")]
  public static extern IntPtr std_BufferCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// BufferChunkCollection has only delete, size and getitem imports.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_std_BufferChunkCollection")]
  public static extern void delete_std_BufferChunkCollection(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_BufferChunkCollection_size")]
  public static extern uint std_BufferChunkCollection_size(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_std_BufferChunkCollection_getitem")]
  public static extern IntPtr std_BufferChunkCollection_getitem(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The DeviceManager callback classes each come as a new_, delete_ and _director_connect triple.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerSystemFound")]
  public static extern IntPtr new_DeviceManagerSystemFound();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerSystemFound")]
  public static extern void delete_DeviceManagerSystemFound(HandleRef jarg1);

  /// <summary>
  /// The connected delegate must outlive this call for as long as native code can call it.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerSystemFound_director_connect")]
  public static extern void DeviceManagerSystemFound_director_connect(HandleRef jarg1, DeviceManagerSystemFound.SwigDelegateDeviceManagerSystemFound_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerInterfaceFound")]
  public static extern IntPtr new_DeviceManagerInterfaceFound();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerInterfaceFound")]
  public static extern void delete_DeviceManagerInterfaceFound(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerInterfaceFound_director_connect")]
  public static extern void DeviceManagerInterfaceFound_director_connect(HandleRef jarg1, DeviceManagerInterfaceFound.SwigDelegateDeviceManagerInterfaceFound_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerInterfaceLost")]
  public static extern IntPtr new_DeviceManagerInterfaceLost();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerInterfaceLost")]
  public static extern void delete_DeviceManagerInterfaceLost(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerInterfaceLost_director_connect")]
  public static extern void DeviceManagerInterfaceLost_director_connect(HandleRef jarg1, DeviceManagerInterfaceLost.SwigDelegateDeviceManagerInterfaceLost_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerDeviceFound")]
  public static extern IntPtr new_DeviceManagerDeviceFound();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerDeviceFound")]
  public static extern void delete_DeviceManagerDeviceFound(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerDeviceFound_director_connect")]
  public static extern void DeviceManagerDeviceFound_director_connect(HandleRef jarg1, DeviceManagerDeviceFound.SwigDelegateDeviceManagerDeviceFound_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerDeviceReconnected")]
  public static extern IntPtr new_DeviceManagerDeviceReconnected();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerDeviceReconnected")]
  public static extern void delete_DeviceManagerDeviceReconnected(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerDeviceReconnected_director_connect")]
  public static extern void DeviceManagerDeviceReconnected_director_connect(HandleRef jarg1, DeviceManagerDeviceReconnected.SwigDelegateDeviceManagerDeviceReconnected_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerDeviceDisconnected")]
  public static extern IntPtr new_DeviceManagerDeviceDisconnected();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerDeviceDisconnected")]
  public static extern void delete_DeviceManagerDeviceDisconnected(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerDeviceDisconnected_director_connect")]
  public static extern void DeviceManagerDeviceDisconnected_director_connect(HandleRef jarg1, DeviceManagerDeviceDisconnected.SwigDelegateDeviceManagerDeviceDisconnected_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerDeviceLost")]
  public static extern IntPtr new_DeviceManagerDeviceLost();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerDeviceLost")]
  public static extern void delete_DeviceManagerDeviceLost(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerDeviceLost_director_connect")]
  public static extern void DeviceManagerDeviceLost_director_connect(HandleRef jarg1, DeviceManagerDeviceLost.SwigDelegateDeviceManagerDeviceLost_0 jarg2);

  /// <summary>
  /// DeviceManagerDeviceListChanged follows the same triple pattern.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerDeviceListChanged")]
  public static extern IntPtr new_DeviceManagerDeviceListChanged();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerDeviceListChanged")]
  public static extern void delete_DeviceManagerDeviceListChanged(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerDeviceListChanged_director_connect")]
  public static extern void DeviceManagerDeviceListChanged_director_connect(HandleRef jarg1, DeviceManagerDeviceListChanged.SwigDelegateDeviceManagerDeviceListChanged_0 jarg2);

  /// <summary>
  /// DeviceManagerUpdateError follows the same triple pattern.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceManagerUpdateError")]
  public static extern IntPtr new_DeviceManagerUpdateError();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceManagerUpdateError")]
  public static extern void delete_DeviceManagerUpdateError(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceManagerUpdateError_director_connect")]
  public static extern void DeviceManagerUpdateError_director_connect(HandleRef jarg1, DeviceManagerUpdateError.SwigDelegateDeviceManagerUpdateError_0 jarg2);

  /// <summary>
  /// The four FirmwareUpdateProgressObserver classes here complete the six callback kinds that its
  /// Register imports take.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_FirmwareUpdateProgressObserverUpdateStarted")]
  public static extern IntPtr new_FirmwareUpdateProgressObserverUpdateStarted();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_FirmwareUpdateProgressObserverUpdateStarted")]
  public static extern void delete_FirmwareUpdateProgressObserverUpdateStarted(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_FirmwareUpdateProgressObserverUpdateStarted_director_connect")]
  public static extern void FirmwareUpdateProgressObserverUpdateStarted_director_connect(HandleRef jarg1, FirmwareUpdateProgressObserverUpdateStarted.SwigDelegateFirmwareUpdateProgressObserverUpdateStarted_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_FirmwareUpdateProgressObserverUpdateStepFinished")]
  public static extern IntPtr new_FirmwareUpdateProgressObserverUpdateStepFinished();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_FirmwareUpdateProgressObserverUpdateStepFinished")]
  public static extern void delete_FirmwareUpdateProgressObserverUpdateStepFinished(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_FirmwareUpdateProgressObserverUpdateStepFinished_director_connect")]
  public static extern void FirmwareUpdateProgressObserverUpdateStepFinished_director_connect(HandleRef jarg1, FirmwareUpdateProgressObserverUpdateStepFinished.SwigDelegateFirmwareUpdateProgressObserverUpdateStepFinished_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_FirmwareUpdateProgressObserverUpdateFinished")]
  public static extern IntPtr new_FirmwareUpdateProgressObserverUpdateFinished();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_FirmwareUpdateProgressObserverUpdateFinished")]
  public static extern void delete_FirmwareUpdateProgressObserverUpdateFinished(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_FirmwareUpdateProgressObserverUpdateFinished_director_connect")]
  public static extern void FirmwareUpdateProgressObserverUpdateFinished_director_connect(HandleRef jarg1, FirmwareUpdateProgressObserverUpdateFinished.SwigDelegateFirmwareUpdateProgressObserverUpdateFinished_0 jarg2);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_FirmwareUpdateProgressObserverUpdateFailed")]
  public static extern IntPtr new_FirmwareUpdateProgressObserverUpdateFailed();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_FirmwareUpdateProgressObserverUpdateFailed")]
  public static extern void delete_FirmwareUpdateProgressObserverUpdateFailed(HandleRef jarg1);

  [DllImport("libvision_api_interface", EntryPoint="CSharp_FirmwareUpdateProgressObserverUpdateFailed_director_connect")]
  public static extern void FirmwareUpdateProgressObserverUpdateFailed_director_connect(HandleRef jarg1, FirmwareUpdateProgressObserverUpdateFailed.SwigDelegateFirmwareUpdateProgressObserverUpdateFailed_0 jarg2);

  /// <summary>
  /// DeviceDescriptorDeviceOpened follows the same triple pattern.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_new_DeviceDescriptorDeviceOpened")]
  public static extern IntPtr new_DeviceDescriptorDeviceOpened();

  [DllImport("libvision_api_interface", EntryPoint="CSharp_delete_DeviceDescriptorDeviceOpened")]
  public static extern void delete_DeviceDescriptorDeviceOpened(HandleRef jarg1);

  /// <summary>
  /// Same delegate lifetime rule as every _director_connect import.
  /// </summary>
  [DllImport("libvision_api_interface", EntryPoint="CSharp_DeviceDescriptorDeviceOpened_director_connect")]
  public static extern void DeviceDescriptorDeviceOpened_director_connect(HandleRef jarg1, DeviceDescriptorDeviceOpened.SwigDelegateDeviceDescriptorDeviceOpened_0 jarg2);
}
