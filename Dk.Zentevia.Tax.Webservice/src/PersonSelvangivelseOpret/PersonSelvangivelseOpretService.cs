namespace Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret {
    
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getPersonSelvangivelseOpretRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", Order=0)]
        public Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I;
        
        public getPersonSelvangivelseOpretRequest() {
        }
        
        public getPersonSelvangivelseOpretRequest(Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I) {
            this.PersonSelvangivelseOpret_I = PersonSelvangivelseOpret_I;
        }
    }
    
    /// <remarks/>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class getPersonSelvangivelseOpretResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", Order=0)]
        public Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.PersonSelvangivelseOpret_OType PersonSelvangivelseOpret_O;
        
        public getPersonSelvangivelseOpretResponse() {
        }
        
        public getPersonSelvangivelseOpretResponse(Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.PersonSelvangivelseOpret_OType PersonSelvangivelseOpret_O) {
            this.PersonSelvangivelseOpret_O = PersonSelvangivelseOpret_O;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PersonSelvangivelseOpretServicePortTypeClient : System.ServiceModel.ClientBase<PersonSelvangivelseOpretServicePortType>, PersonSelvangivelseOpretServicePortType {
        
        public PersonSelvangivelseOpretServicePortTypeClient() {
        }
        
        public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PersonSelvangivelseOpretServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.getPersonSelvangivelseOpretResponse getPersonSelvangivelseOpret(Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.getPersonSelvangivelseOpretRequest request) {
            return base.Channel.getPersonSelvangivelseOpret(request);
        }
        
        public Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.PersonSelvangivelseOpret_OType getPersonSelvangivelseOpret(Dk.Zentevia.Tax.Webservice.PersonSelvangivelseOpret.PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I) {
            getPersonSelvangivelseOpretRequest inValue = new getPersonSelvangivelseOpretRequest();
            inValue.PersonSelvangivelseOpret_I = PersonSelvangivelseOpret_I;
            getPersonSelvangivelseOpretResponse retVal = ((PersonSelvangivelseOpretServicePortType)(this)).getPersonSelvangivelseOpret(inValue);
            return retVal.PersonSelvangivelseOpret_O;
        }
    }
}
