using System;
using System.Reflection;

namespace Sage.EvtaTra.e {
	/// <summary>
	/// Class for giving more information about AssemblyResolveEvent.
	/// </summary>
	class AssemblyNameMatchPredicate {

		/// <summary>
		/// Captured once; every comparison tests against this event's requested name.
		/// </summary>
		private ResolveEventArgs m_args;

		/// <summary>
		/// Initializes a new instance of the <see cref="Sage.EvtaTra.e.AssemblyNameMatchPredicate"/> class
		/// setting the ResolveEventArgs attribute.
		/// </summary>
		/// <param name="args">The Assembly Resolve Event args.</param>
		public AssemblyNameMatchPredicate(ResolveEventArgs args) {
			m_args = args;
		}

		/// <summary>
		/// Checks whether the loaded assembly is the one requested by the resolve event.
		/// </summary>
		/// <returns>True if the full name of the loaded assembly equals the requested assembly name.</returns>
		/// <param name="loadedAssembly">Loaded assembly.</param>
		public bool CompareAssemblyName(Assembly loadedAssembly) {
			// Ordinal, case-sensitive string equality: version, culture and public key token must
			// all match exactly, so a loaded assembly of another version is never accepted.
			return loadedAssembly.FullName == m_args.Name;
		}

	}
}
