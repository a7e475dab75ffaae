// Stand-in for the Unity engine's UnityEngine.Object: a destroyed object compares equal to null, as in Unity.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                gameObject.Unload();
            }
        }

        // Kept when the host loads another scene
        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject gameObject)
            {
                gameObject.kept = true;
            }
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => other is Object o && this == o;

        public override int GetHashCode() => base.GetHashCode();
    }
}
