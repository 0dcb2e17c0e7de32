/*
 * Supplies one shared component of type T on demand: the first Instance read finds an existing T
 * in the scene or creates a persistent GameObject holding one.
 */
using UnityEngine;

namespace Analytics {
	public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour {

		private static T s_Instance;
		/// <summary>
		/// Static per closed type T, so each singleton type keeps its own flag.
		/// </summary>
		private static bool s_IsDestroyed = false;

		public static T Instance {
			get {
				if (s_IsDestroyed)
					return null;

				if (s_Instance == null) {
					s_Instance = FindObjectOfType(typeof(T)) as T;
					if (s_Instance == null) {
						var obj = new GameObject(typeof(T).Name);
						DontDestroyOnLoad(obj);
						s_Instance = obj.AddComponent(typeof(T)) as T;
					}
				}

				return s_Instance;
			}
		}

		protected virtual void OnDestroy() {
			if (s_Instance)
				Destroy(s_Instance);

			s_Instance = null;
			// From now on Instance returns null and never recreates the component.
			s_IsDestroyed = true;
		}
	}
}
