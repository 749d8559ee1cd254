using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;
using Rendario.PyramidService.Types;

namespace Rendario.PyramidService.ServiceClient
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Rectangle", Namespace="http://schemas.datacontract.org/2004/07/System.Drawing")]
    public struct Rectangle : System.Runtime.Serialization.IExtensibleDataObject
    {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int heightField;
        
        private int widthField;
        
        private int xField;
        
        private int yField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int height
        {
            get
            {
                return this.heightField;
            }
            set
            {
                this.heightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int width
        {
            get
            {
                return this.widthField;
            }
            set
            {
                this.widthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int x
        {
            get
            {
                return this.xField;
            }
            set
            {
                this.xField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int y
        {
            get
            {
                return this.yField;
            }
            set
            {
                this.yField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ImagePyramidServiceClient : System.ServiceModel.DuplexClientBase<IImagePyramidService>, IImagePyramidService
    {
        
        public ImagePyramidServiceClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance)
        {
        }
        
        public ImagePyramidServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName)
        {
        }
        
        public ImagePyramidServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public ImagePyramidServiceClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress)
        {
        }
        
        public ImagePyramidServiceClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress)
        {
        }
        
        public bool Ping()
        {
            return base.Channel.Ping();
        }
        
        public System.Threading.Tasks.Task<bool> PingAsync()
        {
            return base.Channel.PingAsync();
        }

        public void DrawImageToImagePyramid(ImagePyramidDrawImageOptions options)
        {
            base.Channel.DrawImageToImagePyramid(options);
        }

        public Task DrawImageToImagePyramidAsync(ImagePyramidDrawImageOptions options)
        {
            return base.Channel.DrawImageToImagePyramidAsync(options);
        }

        public void ResizeImagePyramid(ImagePyramidResizeOptions options)
        {
            base.Channel.ResizeImagePyramid(options);
        }

        public Task ResizeImagePyramidAsync(ImagePyramidResizeOptions options)
        {
            return base.Channel.ResizeImagePyramidAsync(options);
        }

        public void ImagePyramidUpdated(System.Guid guid)
        {
            base.Channel.ImagePyramidUpdated(guid);
        }
        
        public System.Threading.Tasks.Task ImagePyramidUpdatedAsync(System.Guid guid)
        {
            return base.Channel.ImagePyramidUpdatedAsync(guid);
        }

        public void Quit()
        {
            base.Channel.Quit();
        }

        public Task QuitAsync()
        {
            return base.Channel.QuitAsync();
        }

        public void InitLogging(string logPath, string logNameSpec)
        {
            base.Channel.InitLogging(logPath, logNameSpec);
        }

        public Task InitLoggingAsync(string logPath, string logNameSpec)
        {
            return base.Channel.InitLoggingAsync(logPath, logNameSpec);
        }

        public void SetLogLocation(string logPath)
        {
            base.Channel.SetLogLocation(logPath);
        }

        public Task SetLogLocationAsync(string logPath)
        {
            return base.Channel.SetLogLocationAsync(logPath);
        }
    }

    public interface IImagePyramidEvent
    {
        void OnImagePyramidChanged(System.Guid pyramidId, Rectangle changedArea);
        void OnImagePyramidUpdateCompleted(ImagePyramidResults results);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.rendario.com/Rendario.PyramidService", ConfigurationName="Rendario.PyramidService.ServiceClient.IImagePyramidService", CallbackContract=typeof(IImagePyramidServiceCallback))]
    public interface IImagePyramidService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/Ping", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/PingResponse")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/Ping", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/PingResponse")]
        System.Threading.Tasks.Task<bool> PingAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/DrawImageToImagePyramid", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/DrawImageToImagePyramidRe" +
            "sponse")]
        void DrawImageToImagePyramid(ImagePyramidDrawImageOptions options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/DrawImageToImagePyramid", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/DrawImageToImagePyramidRe" +
            "sponse")]
        System.Threading.Tasks.Task DrawImageToImagePyramidAsync(ImagePyramidDrawImageOptions options);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ResizeImagePyramid", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ResizeImagePyramidRes" +
            "ponse")]
        void ResizeImagePyramid(ImagePyramidResizeOptions options);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ResizeImagePyramid", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ResizeImagePyramidRes" +
            "ponse")]
        System.Threading.Tasks.Task ResizeImagePyramidAsync(ImagePyramidResizeOptions options);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ImagePyramidUpdated", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ImagePyramidUpdate" +
            "dResponse")]
        void ImagePyramidUpdated(System.Guid guid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ImagePyramidUpdated", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ImagePyramidUpdate" +
            "dResponse")]
        System.Threading.Tasks.Task ImagePyramidUpdatedAsync(System.Guid guid);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/Quit", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/QuitResponse")]
        void Quit();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/Quit", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/QuitResponse")]
        System.Threading.Tasks.Task QuitAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/InitLogging", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/InitLoggingResp" +
            "onse")]
        void InitLogging(string logPath, string logNameSpec);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/InitLogging", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/InitLoggingResp" +
            "onse")]
        System.Threading.Tasks.Task InitLoggingAsync(string logPath, string logNameSpec);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/SetLogLocation", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/SetLogLocationRe" +
            "sponse")]
        void SetLogLocation(string logPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/SetLogLocation", ReplyAction="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/SetLogLocationRe" +
            "sponse")]
        System.Threading.Tasks.Task SetLogLocationAsync(string logPath);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IImagePyramidServiceCallback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ImagePyramidChanged" +
            "")]
        void ImagePyramidChanged(System.Guid pyramidId, Rendario.PyramidService.ServiceClient.Rectangle changedArea);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.rendario.com/Rendario.PyramidService/IImagePyramidService/ImagePyramidUpdateCom" +
            "pleted")]
        void ImagePyramidUpdateCompleted(ImagePyramidResults results);
    }
}
