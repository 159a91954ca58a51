/*
 * Attribute that marks a class as an implementation and carries a Lazy flag and a Scope; it is
 * allowed once per class and is not inherited.
 */
using System;
using Cirrious.CrossCore.IoC;
using Events.Utils;
using Events.Services;

namespace Events.IOC {
	[AttributeUsage (AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ImplementationAttribute : Attribute {

		public ImplementationAttribute() {
		}

		public bool Lazy {
			get;
			set;
		}
			
		public Scope Scope {
			get;
			set;
		}
	}	
}
