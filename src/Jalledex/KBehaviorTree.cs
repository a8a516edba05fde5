namespace Jalledex
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using LuaInterface;
    using UnityEngine;

    /// <summary>
    /// Runs a behaviour tree from its Root state: every UpdateTimeInterval seconds, or every frame
    /// with ContinuousUpdate, unless paused. Leaf actions are Lua functions of the tree's script
    /// module, or of the module Load read (see Load).
    /// </summary>
    public class KBehaviorTree : KLuaBehavior
    {
        // Trees read by Load, by path; their nodes are shared by every tree that loads the path.
        private static Dictionary<string, KDecorator> sRoots = new Dictionary<string, KDecorator>();
        private static Dictionary<string, LuaTable> sModules = new Dictionary<string, LuaTable>();

        private static readonly string[] NodeKeys = { "state", "sequence", "loop", "random" };

        public KDecorator Root;
        public bool Pause;
        public float UpdateTimeInterval = 0.5f;
        public string AID;
        public bool ContinuousUpdate;
        public object UserData;
        public string Name;

        private KBehaviorTreeStatus mStatus;
        private LuaTable mLoadedModule;
        private float mNextUpdateTime;

        public KBehaviorTreeStatus Status
        {
            get
            {
                if (mStatus == null)
                {
                    mStatus = new KBehaviorTreeStatus(this);
                }
                return mStatus;
            }
        }

        internal LuaTable LoadedModule
        {
            get { return mLoadedModule; }
        }

        protected override void Update()
        {
            base.Update();
            if (Pause || (!ContinuousUpdate && Time.time < mNextUpdateTime))
            {
                return;
            }
            mNextUpdateTime = Time.time + UpdateTimeInterval;
            ForceUpdate();
        }

        /// <summary>
        /// One pass now, paused or not; what it throws is logged and kept in Status.Exception.
        /// </summary>
        public void ForceUpdate()
        {
            if (Root == null)
            {
                return;
            }
            Status.Begin();
            try
            {
                Root.Execute(Status, null);
            }
            catch (Exception e)
            {
                Status.Exception = e;
                KDebugHelp.Error(e.ToString());
            }
        }

        /// <summary>
        /// The tree starts again from the beginning at the next pass.
        /// </summary>
        public void Reset()
        {
            if (Root != null)
            {
                Root.ResetBehavior(Status);
            }
            Status.RunningActions.Clear();
            mNextUpdateTime = 0f;
        }

        /// <summary>
        /// Runs the Lua script at path ("Scripts/AI/Guard") once, and makes its module's Root the
        /// tree's Root; its functions are the actions when the tree has no script module. A node
        /// is a table: {state = "name", child}, {sequence = "name", children...},
        /// {loop = "name", count = n, children...}, {random = "name", children...}; a leaf action
        /// is its function name, or {"name", key = value...}; a node made in Lua may stand as it
        /// is. Other named fields are the parameters the node is added to its parent with.
        /// </summary>
        public void Load(string path)
        {
            if (!sRoots.ContainsKey(path))
            {
                LuaTable module = (LuaTable)KSingleton<KLuaManager>.Instance.GetLua().doFile(path);
                KBehaviorParameterCollection parameters;
                KAIBehavior root = Build(module["Root"], out parameters);
                KDecorator state = root as KDecorator;
                if (state == null)
                {
                    state = new KBehaviorTreeState(path);
                    state.Child = root;
                    state.ChildParameters = parameters;
                }
                sModules[path] = module;
                sRoots[path] = state;
            }
            mLoadedModule = sModules[path];
            Root = sRoots[path];
        }

        /// <summary>
        /// Forgets the trees Load has read; the next Load reads its script again.
        /// </summary>
        public static void Clear()
        {
            sRoots.Clear();
            sModules.Clear();
        }

        private static KAIBehavior Build(object def, out KBehaviorParameterCollection parameters)
        {
            parameters = null;
            if (def is KAIBehavior)
            {
                return (KAIBehavior)def;
            }
            if (def is string)
            {
                return new KAIBehavior((string)def);
            }
            LuaTable t = (LuaTable)def;
            KAIBehavior node;
            int first = 1;
            if (t["state"] != null)
            {
                node = new KBehaviorTreeState((string)t["state"]);
            }
            else if (t["sequence"] != null)
            {
                node = new KSequenceSelector((string)t["sequence"]);
            }
            else if (t["loop"] != null)
            {
                KLoopSelector loop = new KLoopSelector((string)t["loop"]);
                loop.LoopCount = KUtil.Obj2Int(t["count"]);
                node = loop;
            }
            else if (t["random"] != null)
            {
                node = new KRandomSelector((string)t["random"]);
            }
            else
            {
                node = new KAIBehavior((string)t[1]);
                first = 2;
            }

            foreach (DictionaryEntry e in KSingleton<KLuaManager>.Instance.GetTableDict(t))
            {
                if (e.Key is string && Array.IndexOf(NodeKeys, e.Key) < 0)
                {
                    if (parameters == null)
                    {
                        parameters = new KBehaviorParameterCollection();
                    }
                    parameters[(string)e.Key] = e.Value;
                }
            }

            List<object> children = KUtil.Table2List(t);
            for (int i = first - 1; i < children.Count; ++i)
            {
                KBehaviorParameterCollection p;
                KAIBehavior child = Build(children[i], out p);
                KDecorator decorator = node as KDecorator;
                if (decorator != null)
                {
                    decorator.Child = child;
                    decorator.ChildParameters = p;
                }
                else
                {
                    ((KComposite)node).Add(child, p);
                }
            }
            if (node is KRandomSelector)
            {
                ((KRandomSelector)node).UpdateTotalWeight();
            }
            return node;
        }

        /// <summary>
        /// The random selector of that name under Root, or null.
        /// </summary>
        public KRandomSelector GetRandomSelectorChildRecursion(string name)
        {
            return FindRandomSelector(Root, name);
        }

        private static KRandomSelector FindRandomSelector(KAIBehavior node, string name)
        {
            if (node is KRandomSelector && node.Name == name)
            {
                return (KRandomSelector)node;
            }
            if (node is KDecorator)
            {
                return FindRandomSelector(((KDecorator)node).Child, name);
            }
            if (node is KComposite)
            {
                foreach (KAIBehavior child in ((KComposite)node).Children)
                {
                    KRandomSelector found = FindRandomSelector(child, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the weights of the named random selector's children, in child order ({3, 1}).
        /// </summary>
        public void SetRandomSelectorChildWeights(string selectorName, LuaTable weights)
        {
            KRandomSelector selector = GetRandomSelectorChildRecursion(selectorName);
            if (selector == null)
            {
                KDebugHelp.Error("no random selector " + selectorName + " in the tree");
                return;
            }
            List<float> list = KUtil.Table2Listf(weights);
            for (int i = 0; i < list.Count && i < selector.Children.Count; ++i)
            {
                selector.SetWeight(i, list[i]);
            }
            selector.UpdateTotalWeight();
        }
    }
}
