/*
 * Turns an XML reply into an instance of T by reshaping the DOM until XmlSerializer can read it.
 * parse checks that the reply's method element matches the requested api and returns null for an
 * absent or empty body. It then takes one of two routes. When T declares a single list property
 * and the body does not already hold its items, parserForArrayMemberInResponse renames each
 * response element after that property; otherwise the first response element is used, with method
 * and requestId moved into it. Both routes end in parseXmlToObj, which calls
 * addParentForListMember to group list items under one parent per list property and deserializes
 * the result, and any failure surfaces as a BopException.
 */
using System;
using System.Linq;
using System.Text;
using com.prisavik.bop.client;
using System.Reflection;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace com.prisavik.bop.response.parser.impl
{
    class XmlResposeParser<T> : IBopResponseParser<T> where T : class
    {
        /// <summary>
        /// These tag names are searched with GetElementsByTagName, which matches at any depth below
        /// the root, not only direct children.
        /// </summary>
        private static readonly string METHOD = "method";
        private static readonly string RESPONSE = "response";
        /// <summary>
        /// These belong to one parser, and the client makes a new parser for each reply, so
        /// threads parsing at once never share them.
        /// </summary>
        private String methodName;
        /// <summary>
        /// Set by parse from the first requestId and method elements. methodElement and
        /// requestIdElement keep the nodes themselves so the general route can move them into the
        /// body.
        /// </summary>
        private String requestIdNum;
        private XmlNode methodElement;
        private XmlNode requestIdElement;

        /// <summary>
        /// rsp is the raw XML text and api is the method name the caller expects. The result is
        /// null when the reply has no usable body.
        /// </summary>
        public T parse(string rsp, string api)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities that the
                // reply refers to.
                doc.XmlResolver = null;
                
                doc.LoadXml(rsp);

                XmlElement root = doc.DocumentElement; //相当于<bop_response>节点
                // Item(0) yields null when the tag is absent. A reply lacking requestId or method
                // then fails on InnerText with a NullReferenceException, which the catch turns
                // into a BopException.
                requestIdElement = root.GetElementsByTagName("requestId").Item(0);
                methodElement = root.GetElementsByTagName(METHOD).Item(0);
                methodName = methodElement.InnerText;
                requestIdNum = requestIdElement.InnerText;
                // Ordinal, case-sensitive comparison. On a mismatch the throw below is caught
                // again, so the caller gets a BopException with the same message whose inner
                // exception is the first one.
                if (api.Equals(methodName))
                {
                    //里面有个method，表示响应正常；里面有个错误码和错误消息表示服务端业务异常
                    if (root.GetElementsByTagName(RESPONSE).Count == 0 || "".Equals(root.GetElementsByTagName(RESPONSE).Item(0).InnerText)||"null".Equals(root.GetElementsByTagName(RESPONSE).Item(0).InnerText))
                    {
                        // A missing body, an empty body or the literal text "null" gives null, as
                        // for a JSON reply, so an async job still running is not taken as done.
                        return null;
                    }
                    else
                    {
                        //处理有时候出现<response><response>这种多层response标签，此时应去外层标签
                        //对lts的特殊处理，有时候返回的xml response节点下直接就是字符串，（list）
                        //需要在此处特殊处理
                        Type type = typeof(T);
                        // Only properties whose declaring type has the same simple name as T are
                        // kept, so members inherited from a base reply do not count in the
                        // single-list test below.
                        PropertyInfo[] propertyInfo = type.GetProperties().Where(p => p.DeclaringType.Name.Equals(type.Name)).ToArray();//自身声明的属性
                        bool isListMemberInResponse = false;
                        //不为空，无响应体(类型为List)时,isListMemberInResponse为true，要不断往下面追加节点。否则为false
                        for (int i = 0; i < propertyInfo.Length; i++)
                        {
                            // Any type from that namespace, such as List<X>, counts as a list
                            // member.
                            if (propertyInfo[i].PropertyType.Namespace.Equals("System.Collections.Generic"))
                            {
                                isListMemberInResponse = true;
                            }
                        }
                        //只有一个属性，且为list类型
                        if (isListMemberInResponse && propertyInfo.Length == 1)
                        {
                            // Counted at any depth, so a response element nested inside the body
                            // also raises the count above one.
                            XmlNodeList reseponseNodes = root.GetElementsByTagName(RESPONSE);
                            // With several response elements, each one is taken as one list item.
                            if (reseponseNodes.Count > 1)
                            {
                                return parserForArrayMemberInResponse(root,typeof(T),propertyInfo[0]);
                            }
                            else
                            {
                                //如果只有一个响应节点，可能有异常，也可能list为空,判断响应体的第一个子节点的name是不是和属性名字相同
                                bool listIsWrapped = false;
                                foreach (XmlNode child in reseponseNodes[0].ChildNodes)
                                {
                                    // Element names are compared to the property name ignoring
                                    // case. For InvoiceTitleQueryResponse, a child named
                                    // invoiceTitleList means the body already holds the items and
                                    // the general route below applies.
                                    if (child.Name.Equals(propertyInfo[0].Name,StringComparison.CurrentCultureIgnoreCase))
                                        listIsWrapped = true;
                                }
                                // When no child is named after the property, the single body is
                                // itself one item and takes the renaming route.
                                if (!listIsWrapped)
                                {
                                    return parserForArrayMemberInResponse(root,typeof(T),propertyInfo[0]);
                                }
                            }
                        }
                            
                        // General route: only the first response element is used.
                        XmlNode responseEle = root.GetElementsByTagName(RESPONSE)[0];
                        // AppendChild moves method and requestId out of their place under the root
                        // into the body. They then reach XmlSerializer beside the body's own
                        // elements and fill members of T with those names; XmlSerializer ignores
                        // elements it cannot match.
                        responseEle.AppendChild(methodElement);
                        responseEle.AppendChild(requestIdElement);
                        // Example: a body of <invoiceCode>1</invoiceCode> for InvoiceOpenResponse
                        // becomes
                        // <InvoiceOpenResponse><invoiceCode>1</invoiceCode><method>…</method><requestId>…</requestId></InvoiceOpenResponse>
                        // before deserialization.
                        return parseXmlToObj((XmlElement)responseEle);//生成xml并解析属性返回给前端
                    }//end else
                }//end if
                else
                    throw new BopException("the respose not in format");
                
            }
            catch (Exception e)
            {
                // Every failure, including XML syntax and deserialization errors, leaves here as a
                // BopException that carries the original exception as its inner exception.
                throw new BopException( e.Message,e);
            }
        }


        /// <summary>
        /// Example:
        /// &lt;response&gt;&lt;a/&gt;&lt;/response&gt;&lt;response&gt;&lt;b/&gt;&lt;/response&gt;
        /// under the root, with the property invoiceTitleList, become two invoiceTitleList elements
        /// in the same places. parseXmlToObj then groups them under one parent, giving a list of
        /// two items.
        /// </summary>
        private T parserForArrayMemberInResponse(XmlElement root, Type type, PropertyInfo propInfo)
        {
            XmlDocument doc = root.OwnerDocument;
            XmlNodeList reseponseNodes = root.GetElementsByTagName(RESPONSE);
            //改name
            for (int i = reseponseNodes.Count - 1; i > -1; i--)
            {
                // Only the inner XML is copied, so attributes on a response element are dropped.
                // ReplaceChild also needs each response to be a direct child of root, or it
                // throws.
                XmlElement temp = doc.CreateElement(propInfo.Name);
                temp.InnerXml = reseponseNodes[i].InnerXml;
                //替换节点,因为响应节点都是同名，替换第一个其余索引会自动往前移
                root.ReplaceChild(temp, reseponseNodes[i]);
            }
            // The whole root is deserialized, so method and requestId stay in place as siblings of
            // the renamed items.
            return parseXmlToObj(root);
        }

        /// <summary>
        /// 根据xml节点生成相应xml，再解析成对象。(有父节点，但看不到了)
        /// </summary>
        /// <param name="xmlEle"></param>
        /// <returns></returns>
        private T parseXmlToObj(XmlElement xmlEle)
        {
            StringBuilder fragment = new StringBuilder();
            Type type = typeof(T);
            //对list成员添加父节点
            addParentForListMember(xmlEle, type);
            //到此为止到xml都已经有了完整的父子节点关系
            XmlSerializer serializer = new XmlSerializer(typeof(T));

            // By default XmlSerializer expects a root element named after T's simple name. Only
            // xmlEle's inner XML goes inside, so xmlEle's own name and attributes play no part.
            fragment.Append("<"+type.Name+">");
            fragment.Append(xmlEle.InnerXml);
            fragment.Append("</"+type.Name+">");

            using (StringReader sr = new StringReader(fragment.ToString()))
            {
                return (T)serializer.Deserialize(sr);
            }
        }

        /// <summary>
        /// 对list类型成员添加父节点(将在父节点被添加)
        /// </summary>
        /// <param name="root"></param>
        /// <param name="type"></param>
        private void addParentForListMember(XmlElement root, Type type)
        {
            XmlDocument doc = root.OwnerDocument;
            // GetProperties includes inherited public properties, unlike the own-property filter
            // in parse.
            PropertyInfo[] pros = type.GetProperties();
            for (int i = 0; i < pros.Length; i++)
            {
                if (pros[i].PropertyType.Namespace.Equals("System.Collections.Generic"))
                {
                    //属性名称
                    XmlNodeList brothers = root.GetElementsByTagName(pros[i].Name);//所有兄弟节点
                    // Example: three invoiceTitleList elements found anywhere below root are
                    // moved, in document order, into this new invoiceTitleList element. It is
                    // still detached, so the live search does not match it, and it is then
                    // appended at the end of root, the shape that an XmlArrayItem list property
                    // expects.
                    XmlNode parent = doc.CreateElement(pros[i].Name);
                    //兄弟节点全部添加给父节点
                    while (brothers.Count > 0)
                    {
                        // AppendChild moves the node out of its old place, so the live list drops
                        // it and the next item is always first; document order is kept.
                        parent.AppendChild(brothers.Item(0));//这方法之给父亲节点一个引用，删除孩子在此处通用
                    }
                    //孩子节点均添加了相应父类节点后(响应父类当前节点添加到自身)
                    root.AppendChild(parent);
                    //递归孩子
                    string fullName = pros[i].PropertyType.FullName;
                    // For List<X>, FullName reads like System.Collections.Generic.List`1[[Ns.X,
                    // assembly details]], and the text between [[ and the first comma is Ns.X.
                    string listSubClassName = fullName.Substring(fullName.IndexOf("[[")+2, fullName.IndexOf(",") - fullName.IndexOf("[[")-2);
                    // Looks X up in the executing assembly only, so list element types are
                    // expected to be defined there.
                    Type listSubClass = Assembly.GetExecutingAssembly().GetType(listSubClassName);
                    // Recurses into each item so that lists inside list items get their own parent
                    // elements too.
                    foreach (XmlElement ele in parent.ChildNodes )
                    {
                        addParentForListMember(ele,listSubClass);
                    }
                }
            }
        }
    }
}
