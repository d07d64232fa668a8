/*
 * Steps through a PinList by index for non-generic enumeration: the index starts at -1, MoveNext
 * advances it up to Count, and Current throws outside 0..Count-1.
 */
using System;
using System.Collections.Generic;
using System.Collections;


namespace OpenWire.Proxy {
	internal class PinListEnumerator: IEnumerator {
		public virtual void Reset() {
			m_Index = -1;
		}

		public virtual bool MoveNext() {
			// Capping at Count keeps repeated calls past the end returning false instead of
			// running the index further.
			if( m_Index < m_PinList.Count ) {
				++m_Index;
			}

			bool result = (m_Index < m_PinList.Count);
			return result;
		}

		public virtual object Current {
			get {
				if( (m_Index < 0) || (m_Index >= m_PinList.Count) ) {
					throw new InvalidOperationException();
				}

				object result = m_PinList[ m_Index ];
				return result;
			}
		}

		internal PinListEnumerator( PinList a_PinList )
            : base() {
			m_Index = -1;
			m_PinList = a_PinList;
		}

		private int m_Index;
		private PinList m_PinList;
	}
}
