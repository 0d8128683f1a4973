// Stand-in for the Taobao open-platform (TOP) SDK: requests and responses for message service (taobao.tmc.*).
// Only the parameters and fields that this project sets or reads. See README, "Stand-ins".
using Top.Api.Response;

namespace Top.Api.Request
{
    public class TmcMessageProduceRequest : BaseTopRequest<TmcMessageProduceResponse>
    {
        public override string GetApiName()
        {
            return "taobao.tmc.message.produce";
        }
    }

    public class TmcMessagesConfirmRequest : BaseTopRequest<TmcMessagesConfirmResponse>
    {
        public override string GetApiName()
        {
            return "taobao.tmc.messages.confirm";
        }
    }

    public class TmcMessagesConsumeRequest : BaseTopRequest<TmcMessagesConsumeResponse>
    {
        public override string GetApiName()
        {
            return "taobao.tmc.messages.consume";
        }
    }
}

namespace Top.Api.Response
{
    public class TmcMessageProduceResponse : TopResponse
    {
    }

    public class TmcMessagesConfirmResponse : TopResponse
    {
    }

    public class TmcMessagesConsumeResponse : TopResponse
    {
    }
}
