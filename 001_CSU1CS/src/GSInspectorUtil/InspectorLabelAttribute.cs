/*
 * A property attribute that stores one label string, passed to its constructor.
 */
using UnityEngine;

namespace GSInspectorUtil {
	public class InspectorLabelAttribute : PropertyAttribute {
		public readonly string name;
		
		public InspectorLabelAttribute(string name) {
			this.name = name;
		}	
	}
}
