// Proxy of the PSI Project web service (<pwa>/_vti_bin/psi/project.asmx), in the style of a
// generated web reference: only the calls the importer makes.
namespace MsProjectServer2007Import.ProjectService {
    
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="ProjectSoap", Namespace="http://schemas.microsoft.com/office/project/server/webservices/Project/")]
    public partial class Project : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Project() {
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/Project/ReadProjectList", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/Project/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/Project/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectDataSet ReadProjectList() {
            // Invoke sends the operation named here with an empty argument array, since
            // ReadProjectList takes no parameters. The SOAP action and namespaces come from the
            // attribute above, and the call blocks until the response arrives.
            object[] results = this.Invoke("ReadProjectList", new object[0]);
            // Invoke returns the return value followed by any out or ref values; with none here,
            // index 0 holds the data set read from the response.
            return ((ProjectDataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/Project/ReadProjectStatus", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/Project/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/Project/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectDataSet ReadProjectStatus(global::System.Guid projectUid, DataStoreEnum dataStore, string projectName, int projectType) {
            // Invoke maps the array onto the method's parameters by position, so the values must
            // stay in the order of the signature. Reordering them would send each value under the
            // wrong request element.
            object[] results = this.Invoke("ReadProjectStatus", new object[] {
                        projectUid,
                        dataStore,
                        projectName,
                        projectType});
            // As in ReadProjectList, the first result element is the return value, deserialized as
            // a ProjectDataSet.
            return ((ProjectDataSet)(results[0]));
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.microsoft.com/office/project/server/webservices/Project/ReadProjectEntities", RequestNamespace="http://schemas.microsoft.com/office/project/server/webservices/Project/", ResponseNamespace="http://schemas.microsoft.com/office/project/server/webservices/Project/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectDataSet ReadProjectEntities(global::System.Guid projectUid, int ProjectEntityType, DataStoreEnum dataStore) {
            // ProjectEntityType is passed as a plain int. dataStore is serialized by its XML enum
            // name, and the enum declares only WorkingStore.
            object[] results = this.Invoke("ReadProjectEntities", new object[] {
                        projectUid,
                        ProjectEntityType,
                        dataStore});
            // Index 0 is the returned data set; the method has no out parameters that would add
            // further elements.
            return ((ProjectDataSet)(results[0]));
        }
    }
    
    /// <remarks/>
    [global::System.SerializableAttribute()]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.microsoft.com/office/project/server/webservices/Project/")]
    public enum DataStoreEnum {
        
        /// <remarks/>
        WorkingStore,
    }
}
