/*
 * Declares the Trac XML-RPC calls the importer uses: wiki pages, milestones, ticket queries and
 * system.multicall, which batches several calls into one request. XmlRpcProxyGen builds proxies
 * that send each method under the remote name in its attribute.
 */
using CookComputing.XmlRpc;

namespace TracImport.TracEntities
{
    public interface ITracRPC : IXmlRpcProxy
    {
        [XmlRpcMethod("wiki.getRPCVersionSupported")]
        int getRPCVersionSupported();
        [XmlRpcMethod("wiki.getAllPages")]
        string[] getAllPages();
        [XmlRpcMethod("wiki.getPage")]
        string getPage(string pagename);
        [XmlRpcMethod("wiki.getPageHTML")]
        string getPageHTML(string pagename);
        [XmlRpcMethod("ticket.milestone.getAll")]
        string[] getAllMilestones();
        [XmlRpcMethod("ticket.milestone.get")]
        object getMilestone(string name);
        [XmlRpcMethod("system.multicall")]
        object[] multicall(MultiParamRPC[] signatures);
        [XmlRpcMethod("ticket.query")]
        int[] queryTickets(string queryString);
    }
}
