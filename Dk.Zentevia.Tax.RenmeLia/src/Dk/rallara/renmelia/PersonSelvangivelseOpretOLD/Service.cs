using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace dk.rallara.renmelia.PersonSelvangivelseOpretOLD
{
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class getPersonSelvangivelseOpretRequest
    {
        [MessageBodyMember(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", Order=0)]
        public PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I;

        public getPersonSelvangivelseOpretRequest()
        {
        }

        public getPersonSelvangivelseOpretRequest(PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I)
        {
            this.PersonSelvangivelseOpret_I = PersonSelvangivelseOpret_I;
        }
    }

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [DebuggerStepThrough]
    [MessageContract(IsWrapped=false)]
    public class getPersonSelvangivelseOpretResponse
    {
        [MessageBodyMember(Namespace="urn:oio:skat:selvangivelse:ws:1.0.2", Order=0)]
        public PersonSelvangivelseOpret_OType PersonSelvangivelseOpret_O;

        public getPersonSelvangivelseOpretResponse()
        {
        }

        public getPersonSelvangivelseOpretResponse(PersonSelvangivelseOpret_OType PersonSelvangivelseOpret_O)
        {
            this.PersonSelvangivelseOpret_O = PersonSelvangivelseOpret_O;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public class PersonSelvangivelseOpretServicePortTypeClient : ClientBase<PersonSelvangivelseOpretServicePortType>, PersonSelvangivelseOpretServicePortType
    {

        public PersonSelvangivelseOpretServicePortTypeClient()
        {
        }

        public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PersonSelvangivelseOpretServicePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public PersonSelvangivelseOpretServicePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getPersonSelvangivelseOpretResponse PersonSelvangivelseOpretServicePortType.getPersonSelvangivelseOpret(getPersonSelvangivelseOpretRequest request)
        {
            return base.Channel.getPersonSelvangivelseOpret(request);
        }

        public PersonSelvangivelseOpret_OType getPersonSelvangivelseOpret(PersonSelvangivelseOpret_IType PersonSelvangivelseOpret_I)
        {
            getPersonSelvangivelseOpretRequest inValue = new getPersonSelvangivelseOpretRequest();
            inValue.PersonSelvangivelseOpret_I = PersonSelvangivelseOpret_I;
            getPersonSelvangivelseOpretResponse retVal = ((PersonSelvangivelseOpretServicePortType)(this)).getPersonSelvangivelseOpret(inValue);
            return retVal.PersonSelvangivelseOpret_O;
        }
    }
}
