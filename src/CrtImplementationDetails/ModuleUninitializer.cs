/*
 * Keeps one shared stack of cleanup handlers and runs them when the application domain unloads or
 * the process exits. The static constructor builds the single instance, whose constructor
 * subscribes SingletonDomainUnload to both events. AddHandler pushes handlers and
 * SingletonDomainUnload walks the stack, both under the same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails {
  internal class ModuleUninitializer : Stack {
    /// <summary>
    /// Shared by AddHandler and SingletonDomainUnload, so no handler is pushed while the stack is
    /// being walked.
    /// </summary>
    private static Object @lock;
    internal static ModuleUninitializer _ModuleUninitializer;
    
    [SecuritySafeCritical]
    internal void AddHandler(EventHandler handler) {
      bool lockTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
        Monitor.Enter(@lock, ref lockTaken);
        // Prepares the handler ahead of time so it can run inside the constrained region used at
        // unload.
        RuntimeHelpers.PrepareDelegate(handler);
        Push(handler);
      } finally {
        if (lockTaken) 
          Monitor.Exit(@lock);
      }
    }
    
    [SecurityCritical]
    static ModuleUninitializer() {
      // The lock is created before the instance, so it exists before any handler can be added.
      @lock = new Object();
      _ModuleUninitializer = new ModuleUninitializer();
    }
    
    [SecuritySafeCritical]
    private ModuleUninitializer() {
      EventHandler obj = new EventHandler(this.SingletonDomainUnload);
      AppDomain.CurrentDomain.DomainUnload += obj;
      AppDomain.CurrentDomain.ProcessExit += obj;
    }
    
    [SecurityCritical, PrePrepareMethod]
    private void SingletonDomainUnload(Object source, EventArgs arguments) {
      bool lockTaken = false;
      RuntimeHelpers.PrepareConstrainedRegions();
      try {
        Monitor.Enter(@lock, ref lockTaken);
        // A Stack enumerates the newest entry first, so handlers run in reverse order of
        // registration: pushing A then B calls B, then A.
        IEnumerator enumerator = GetEnumerator();
        try {
          while (enumerator.MoveNext()) {
            EventHandler handler = (EventHandler)enumerator.Current;
            handler(source, arguments);
          }
        } finally {
          IDisposable disposable = enumerator as IDisposable;
          if (disposable != null) 
            disposable.Dispose();
        }
      } finally {
        if (lockTaken) 
          Monitor.Exit(@lock);
      }
    }
  }
}
