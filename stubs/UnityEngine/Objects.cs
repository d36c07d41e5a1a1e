// Unity stand-in (UnityEngine object tree): Object with Unity's null rule, GameObject, Component,
// Behaviour, MonoBehaviour, Transform, and the missing-scene placeholders (see shared/STAND-IN.md).
// Written for this project from the scripts' calls; nothing of Unity's own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's scene objects. GameObjects sit in one global list, each with a Transform
    /// and its components, and are searched by name, tag and type. Instantiate clones them with
    /// references remapped into the copy, and Destroy hands them to the player loop. Where Unity
    /// would return null or throw for something not found, several calls here return a placeholder
    /// object instead. A placeholder compares equal to null, yet GetComponent on it still hands out
    /// blank components.
    /// </summary>
    public enum Space { World, Self }

    public partial class Object
    {
        string objectName = "";
        internal bool destroyed;
        internal bool placeholder;

        public virtual string name { get { return objectName; } set { objectName = value; } }
        internal virtual bool IsPlaceholder { get { return placeholder; } }

        // Unity's rule: a destroyed object, or one that is not really there, equals null.
        internal static bool Missing(Object o) { return ReferenceEquals(o, null) || o.destroyed || o.IsPlaceholder; }
        public static bool operator ==(Object a, Object b)
        {
            bool am = Missing(a), bm = Missing(b);
            if (am || bm) return am && bm;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Missing(o); }
        public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && Missing(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name; }
        public int GetInstanceID() { return base.GetHashCode(); }

        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null, null, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Clone(original, null, null, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, position, rotation, null); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Clone(original, position, rotation, parent); }

        static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            Type type = ReferenceEquals(original, null) ? typeof(GameObject) : original.GetType();
            // A null or destroyed original gives a placeholder here, while Unity's Instantiate
            // throws an ArgumentException for a null original.
            if (Missing(original))
            {
                // An inspector field that the scene would have set: a blank placeholder.
                GameObject ph = GameObject.MakePlaceholder((ReferenceEquals(original, null) ? "" : original.name) + "(Clone)");
                if (type == typeof(GameObject)) return ph;
                if (typeof(Component).IsAssignableFrom(type)) return ph.GetComponent(type);
                Object o = (Object)Activator.CreateInstance(type);
                o.placeholder = true;
                return o;
            }
            GameObject src = original is Component ? ((Component)original).gameObject : original as GameObject;
            if (ReferenceEquals(src, null))
            {
                Object o = (Object)original.MemberwiseClone();
                o.name = original.name + "(Clone)";
                return o;
            }
            var map = new Dictionary<Object, Object>();
            GameObject clone = GameObject.CloneTree(src, map);
            clone.name = src.name + "(Clone)";
            if (parent != null) clone.transform.SetParent(parent, position.HasValue);
            if (position.HasValue) clone.transform.position = position.Value;
            if (rotation.HasValue) clone.transform.rotation = rotation.Value;
            GameObject.RemapFields(map);
            clone.AwakeTree();
            return original is Component ? map[original] : clone;
        }

        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            PlayerLoop.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed) return;
            obj.DestroyNow();
        }
        internal virtual void DestroyNow() { destroyed = true; }
        /// <summary>
        /// Empty body, unlike Unity, which keeps the object alive across scene loads. Nothing is
        /// marked here, so ClearScene destroys this object like any other.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) { }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (T t in FindObjectsOfType<T>()) return t;
            // Unity returns null when no active object of the type exists. This stub instead
            // returns a component on a shared placeholder named after the type, which compares
            // equal to null.
            if (typeof(Component).IsAssignableFrom(typeof(T)))
                return (T)(Object)GameObject.PlaceholderNamed("<" + typeof(T).Name + ">").GetComponent(typeof(T));
            return null;
        }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var list = new List<T>();
            foreach (GameObject go in GameObject.all.ToArray())
            {
                if (typeof(T) == typeof(GameObject)) { if (go.activeInHierarchy) list.Add((T)(Object)go); continue; }
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.components) if (c is T && !c.destroyed) list.Add((T)(Object)c);
            }
            return list.ToArray();
        }
    }

    public sealed partial class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        static readonly Dictionary<string, GameObject> placeholders = new Dictionary<string, GameObject>();
        internal readonly List<Component> components = new List<Component>();
        readonly Transform trans;
        bool active = true;
        bool asset;
        /// <summary>
        /// Any string is accepted here, while Unity throws when a tag not defined in the project is
        /// assigned.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        GameObject(string name, bool isPlaceholder)
        {
            this.name = name;
            placeholder = isPlaceholder;
            trans = new Transform();
            trans.Attach(this);
            components.Add(trans);
            if (!isPlaceholder) all.Add(this);
        }

        internal static GameObject MakePlaceholder(string name) { return new GameObject(name, true); }

        // A prefab, as the scene's inspector fields hold them: an asset outside the scene (no searches,
        // no callbacks) whose Instantiate clones are real scene objects.
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name, false);
            go.asset = true;
            all.Remove(go);
            return go;
        }
        internal static GameObject PlaceholderNamed(string key)
        {
            GameObject go;
            if (!placeholders.TryGetValue(key, out go) || go.destroyed)
            {
                go = MakePlaceholder(key.StartsWith("<") ? key.Trim('<', '>') : key);
                placeholders[key] = go;
            }
            return go;
        }
        internal static void ClearScene()
        {
            foreach (GameObject go in all.ToArray())
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            all.Clear();
            placeholders.Clear();
        }

        public Transform transform { get { return trans; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && !destroyed && !asset && (trans.parent == null || trans.parent.gameObject.activeInHierarchy); } }
        public void SetActive(bool value)
        {
            active = value;
            // Only Awake is run here. Unity's SetActive also calls OnEnable and OnDisable on the
            // scripts, and this line calls neither.
            if (value && activeInHierarchy) AwakeTree();
        }
        public bool CompareTag(string t) { return tag == t; }

        internal void AwakeTree()
        {
            if (placeholder || !activeInHierarchy) return;
            foreach (Component c in components.ToArray()) if (c is MonoBehaviour) ((MonoBehaviour)c).AwakeOnce();
            foreach (Transform child in trans.Children()) child.gameObject.AwakeTree();
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            // On a placeholder, a missing component is added and returned, while Unity's
            // GetComponent returns null when the object lacks one.
            if (!placeholder || type.IsAbstract || type.IsInterface || !typeof(Component).IsAssignableFrom(type)) return null;
            return AddComponent(type);
        }
        public T[] GetComponents<T>()
        {
            // A placeholder holds a blank one of every component asked for.
            if (placeholder && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract) GetComponent(typeof(T));
            return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray();
        }
        public T GetComponentInChildren<T>()
        {
            foreach (T t in GetComponentsInChildren<T>()) return t;
            return placeholder ? GetComponent<T>() : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>(GetComponents<T>());
            foreach (Transform child in trans.Children())
                if (includeInactive || child.gameObject.activeInHierarchy) list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
            return list.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = trans; t != null; t = t.parent) { T c = t.gameObject.GetComponent<T>(); if (c != null && !(c is Object && Missing((Object)(object)c))) return c; }
            return placeholder ? GetComponent<T>() : default(T);
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.Attach(this);
            components.Add(c);
            if (c is MonoBehaviour && !placeholder)
            {
                PlayerLoop.Register((MonoBehaviour)c);
                if (activeInHierarchy) ((MonoBehaviour)c).AwakeOnce();
            }
            return c;
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject go in all)
            {
                if (go.destroyed || go.name != path[path.Length - 1] || !go.activeInHierarchy) continue;
                Transform t = go.trans.parent;
                int i = path.Length - 2;
                for (; i >= 0 && t != null && t.name == path[i]; i--) t = t.parent;
                if (i < 0) return go;
            }
            // Unity returns null when no active object matches the path. This stub returns a
            // placeholder cached per name, which equals null but still answers GetComponent.
            return PlaceholderNamed(name);
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in all) if (!go.destroyed && go.tag == tag && go.activeInHierarchy) return go;
            // Unity returns null when no active object has the tag and throws for an undefined
            // tag. This stub returns a placeholder cached per tag in both cases.
            return PlaceholderNamed("tag:" + tag);
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return all.Where(go => !go.destroyed && go.tag == tag && go.activeInHierarchy).ToArray();
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            foreach (Transform child in trans.Children()) child.gameObject.DestroyNow();
            foreach (Component c in components) c.destroyed = true;
            destroyed = true;
            if (trans.parent != null) trans.parent.RemoveChild(trans);
            all.Remove(this);
            if (placeholder)
                foreach (var kv in placeholders.Where(kv => kv.Value == (object)this).ToList()) placeholders.Remove(kv.Key);
        }

        internal static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name);
            go.active = src.active;
            go.tag = src.tag;
            go.layer = src.layer;
            go.trans.CopyLocal(src.trans);
            map[src] = go;
            map[src.trans] = go.trans;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component k = c.CloneComponent();
                k.Attach(go);
                go.components.Add(k);
                if (k is MonoBehaviour) PlayerLoop.Register((MonoBehaviour)k);
                map[c] = k;
            }
            foreach (Transform child in src.trans.Children())
                CloneTree(child.gameObject, map).trans.SetParent(go.trans, false);
            return go;
        }

        // As Unity does on Instantiate: references into the copied tree point at the copies, lists are copied.
        internal static void RemapFields(Dictionary<Object, Object> map)
        {
            foreach (Object o in map.Values.ToArray())
            {
                if (!(o is MonoBehaviour)) continue;
                for (Type t = o.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(o);
                        if (v is Object && map.ContainsKey((Object)v)) f.SetValue(o, map[(Object)v]);
                        else if (v is Array)
                        {
                            Array a = (Array)((Array)v).Clone();
                            for (int i = 0; i < a.Length; i++) { object e = a.GetValue(i); if (e is Object && map.ContainsKey((Object)e)) a.SetValue(map[(Object)e], i); }
                            f.SetValue(o, a);
                        }
                        else if (v is IList && v.GetType().IsGenericType)
                        {
                            IList l = (IList)Activator.CreateInstance(v.GetType());
                            foreach (object e in (IList)v) l.Add(e is Object && map.ContainsKey((Object)e) ? map[(Object)e] : e);
                            f.SetValue(o, l);
                        }
                    }
            }
        }
    }

    public partial class Component : Object
    {
        GameObject owner;
        internal void Attach(GameObject go) { owner = go; }
        internal Component CloneComponent() { Component c = (Component)MemberwiseClone(); c.ResetClone(); return c; }
        internal virtual void ResetClone() { }
        internal override bool IsPlaceholder { get { return placeholder || ReferenceEquals(owner, null) || owner.placeholder; } }
        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return ReferenceEquals(owner, null) ? null : owner.transform; } }
        public override string name { get { return ReferenceEquals(owner, null) ? base.name : owner.name; } set { if (ReferenceEquals(owner, null)) base.name = value; else owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public bool CompareTag(string t) { return owner.tag == t; }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public Component GetComponent(Type type) { return owner.GetComponent(type); }
        public T[] GetComponents<T>() { return owner.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return owner.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
        internal override void DestroyNow()
        {
            if (this is Transform) { owner.DestroyNow(); return; }
            destroyed = true;
            if (!ReferenceEquals(owner, null)) owner.components.Remove(this);
        }
    }

    public partial class Behaviour : Component
    {
        public bool enabled = true;
        public bool isActiveAndEnabled { get { return enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public partial class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal override void ResetClone() { awoken = false; started = false; }
        internal void AwakeOnce()
        {
            if (awoken) return;
            awoken = true;
            PlayerLoop.Call(this, "Awake");
        }
        public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { PlayerLoop.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { PlayerLoop.CancelInvoke(this, methodName); }
        public bool IsInvoking(string methodName) { return PlayerLoop.IsInvoking(this, methodName); }
        public bool IsInvoking() { return PlayerLoop.IsInvoking(this, null); }
        public static void print(object message) { Debug.Log(message); }
    }

    public partial class Transform : Component, IEnumerable
    {
        Vector3 lp = Vector3.zero;
        Quaternion lr = Quaternion.identity;
        Vector3 ls = Vector3.one;
        Transform parentT;
        List<Transform> kids = new List<Transform>();
        Dictionary<string, GameObject> placeholderKids = new Dictionary<string, GameObject>();

        internal override void ResetClone() { kids = new List<Transform>(); placeholderKids = new Dictionary<string, GameObject>(); parentT = null; }
        internal void CopyLocal(Transform t) { lp = t.lp; lr = t.lr; ls = t.ls; }
        internal List<Transform> Children() { return kids.ToList(); }
        internal void RemoveChild(Transform t) { kids.Remove(t); }

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 localEulerAngles { get { return lr.eulerAngles; } set { lr = Quaternion.Euler(value); } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 q = lp + lr * Vector3.Scale(ls, p);
            return ReferenceEquals(parentT, null) ? q : parentT.TransformPoint(q);
        }
        public Vector3 InverseTransformPoint(Vector3 w)
        {
            Vector3 q = ReferenceEquals(parentT, null) ? w : parentT.InverseTransformPoint(w);
            return InverseScale(ls, Quaternion.Inverse(lr) * (q - lp));
        }
        static Vector3 InverseScale(Vector3 s, Vector3 v)
        {
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }

        public Vector3 position
        {
            get { return ReferenceEquals(parentT, null) ? lp : parentT.TransformPoint(lp); }
            set { lp = ReferenceEquals(parentT, null) ? value : parentT.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return ReferenceEquals(parentT, null) ? lr : parentT.rotation * lr; }
            set { lr = ReferenceEquals(parentT, null) ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return ReferenceEquals(parentT, null) ? ls : Vector3.Scale(parentT.lossyScale, ls); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public Transform root { get { return ReferenceEquals(parentT, null) ? this : parentT.root; } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (gameObject.placeholder) return;
            Vector3 wp = position, lossy = lossyScale;
            Quaternion wr = rotation;
            if (!ReferenceEquals(parentT, null)) parentT.kids.Remove(this);
            parentT = ReferenceEquals(p, null) || p.destroyed ? null : p;   // a placeholder parent keeps its children too
            if (!ReferenceEquals(parentT, null)) parentT.kids.Add(this);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                ls = ReferenceEquals(parentT, null) ? lossy : InverseScale(parentT.lossyScale, lossy);
            }
        }

        public int childCount { get { return kids.Count; } }
        public Transform GetChild(int index) { return kids[index]; }
        public IEnumerator GetEnumerator() { return Children().GetEnumerator(); }
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.kids.FirstOrDefault(k => k.name == part && !k.destroyed);
                if (ReferenceEquals(t, null)) break;
            }
            if (!ReferenceEquals(t, null)) return t;
            GameObject ph;
            // Unity's Transform.Find returns null for a missing child. This stub returns the
            // transform of a placeholder cached per path on this transform, and that placeholder
            // is not one of its children.
            if (!placeholderKids.TryGetValue(n, out ph) || ph.destroyed) placeholderKids[n] = ph = GameObject.MakePlaceholder(n.Split('/').Last());
            return ph.transform;
        }
        public bool IsChildOf(Transform p) { for (Transform t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

        public void Translate(Vector3 t) { Translate(t, Space.Self); }
        public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.Self ? rotation * t : t; }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
        public void Translate(float x, float y, float z, Space relativeTo) { Translate(new Vector3(x, y, z), relativeTo); }
        public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
        public void Rotate(Vector3 euler, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(euler);
            if (relativeTo == Space.Self) lr = lr * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }
        public void Rotate(Vector3 axis, float angle) { lr = lr * Quaternion.AngleAxis(angle, axis); }
    }
}
