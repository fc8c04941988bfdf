/*
 * Represents the top of a parsed COLLADA document and serves as the lookup point for references,
 * with two dictionaries mapping ids and source XElements to their wrapper objects. Load reads the
 * file, parses the tree and then resolves links, in that order, so lookups such as
 * InstanceEffect's url run against a complete tree.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml;

namespace ColladaElements
{
    public class Root : ElementBase
    {

        // Xmlドキュメント(リンク解決時に使用)
        internal static XDocument Document { get; set; }

        Dictionary<string, ElementBase> mDictionaryByID = new Dictionary<string, ElementBase>();
        /// <summary>
        /// Keyed by XElement reference: XElement does not override equality, so only the very same
        /// node instance finds its entry.
        /// </summary>
        Dictionary<XElement, ElementBase> mDictionaryByElem = new Dictionary<XElement, ElementBase>();


        /// <summary>
        /// protected constructor
        /// </summary>
        protected Root(XElement elem)
            : base(null, elem)
        {
        }

        /// <summary>
        /// XmlからRootの生成
        /// </summary>
        public static Root Parse(XElement root_elem)
        {
            var ret = new Root(root_elem);

            ret.ParseChildren(root_elem);

            return ret;
        }


        /// <summary>
        /// ファイル名からLoadしRootの生成
        /// </summary>
        public static Root Load(string filename)
        {
            // The reader is disposed once the XDocument is loaded; parsing afterwards works on the
            // in-memory document.
            using (var sr = XmlReader.Create(filename))
            {
                // Document is static, so loading another file replaces it for every Root.
                Document = XDocument.Load(sr, LoadOptions.None);
            }

            var root = Root.Parse(Document.Root);

            // ResolveLink runs only after Parse has built the whole tree, so links are resolved
            // against the complete set of parsed elements.
            root.ResolveLink();
            return root;
        }


        /// <summary>
        /// 辞書に要素を登録
        /// </summary>
        public void AddToDictionary(string id, ElementBase elem)
        {
            // Indexer assignment replaces any existing entry, so a duplicate id keeps the element
            // registered last.
            this.mDictionaryByID[id] = elem;
        }
        public void AddToDictionary(XElement e, ElementBase elem)
        {
            this.mDictionaryByElem[e] = elem;
        }

        /// <summary>
        /// 辞書から要素を参照
        /// </summary>
        public ElementBase Find(string Id)
        {
            // 先頭の#を除去
            if (Id[0] == '#')
            {
                // Only one leading '#' is removed, e.g. "#mesh1" becomes "mesh1"; an empty id
                // throws because Id[0] is read before anything else.
                Id = Id.Substring(1);
            }

            if (this.mDictionaryByID.ContainsKey(Id))
            {
                return this.mDictionaryByID[Id];
            }
            else
            {
                // An unknown id gives null rather than an exception.
                return null;
            }
        }

        public ElementBase Find(XElement elem)
        {
            if (this.mDictionaryByElem.ContainsKey(elem))
            {
                return this.mDictionaryByElem[elem];
            }
            else
            {
                return null;
            }
        }
    }
}
