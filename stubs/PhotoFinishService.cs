// Stands in for the print (photo finishing) service of the Export dialog's print option
// (PhotoFinishProcessingService.PhotoFinishProcessingClient in the program): a WCF service with
// BasicHttpBinding on http://127.0.0.1:8732/PhotoFinishProcessing. It offers the print sizes and
// prices of prints.txt beside it ("width height price" in inches) and keeps each upload session
// in a folder of its code under the prints folder, one <x>_<y>.jpg per print.
// Options: --prints <folder, default ZensaZaPrints in the temp folder> --print-port <8732>
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ZensaZa.Stubs
{
    /// <summary>
    /// The program's PhotoInfo (PhotoFinishProcessingService/Reference.cs).
    /// </summary>
    [DataContract(Name = "PhotoInfo", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public class PhotoInfo
    {
        [DataMember] public int Width { get; set; }
        [DataMember] public int Height { get; set; }
        [DataMember] public decimal Price { get; set; }
    }

    /// <summary>
    /// The program's FinishType (MatchImageInfo.cs).
    /// </summary>
    [DataContract(Name = "FinishType", Namespace = "http://schemas.datacontract.org/2004/07/")]
    public enum FinishType
    {
        [EnumMember] Glossy,
        [EnumMember] Matte,
        [EnumMember] SemiGloss,
    }

    /// <summary>
    /// The program's IPhotoFinishProcessing (MatchImageInfo.cs): same contract name, namespace and
    /// actions.
    /// </summary>
    [ServiceContract(Name = "IPhotoFinishProcessing", Namespace = "http://tempuri.org/")]
    public interface IPhotoFinishProcessing
    {
        [OperationContract(Action = "http://tempuri.org/IPhotoFinishProcessing/GetPhotosInfo", ReplyAction = "http://tempuri.org/IPhotoFinishProcessing/GetPhotosInfoResponse")]
        PhotoInfo[] GetPhotosInfo(int vendorId, int affiliateID);

        [OperationContract(Action = "http://tempuri.org/IPhotoFinishProcessing/GetFinishTypes", ReplyAction = "http://tempuri.org/IPhotoFinishProcessing/GetFinishTypesResponse")]
        FinishType[] GetFinishTypes(int vendorId, int affiliateID);

        [OperationContract(Action = "http://tempuri.org/IPhotoFinishProcessing/GetUploadSessionCode", ReplyAction = "http://tempuri.org/IPhotoFinishProcessing/GetUploadSessionCodeResponse")]
        string GetUploadSessionCode(string emailAddress, int expectedPhotoCount, int photoWidth, int photoHeight);

        [OperationContract(Action = "http://tempuri.org/IPhotoFinishProcessing/UploadImage", ReplyAction = "http://tempuri.org/IPhotoFinishProcessing/UploadImageResponse")]
        bool UploadImage(string sessionCode, int xPosition, int yPosition, byte[] image);

        [OperationContract(Action = "http://tempuri.org/IPhotoFinishProcessing/FinishUpload", ReplyAction = "http://tempuri.org/IPhotoFinishProcessing/FinishUploadResponse")]
        bool FinishUpload(string sessionCode);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, UseSynchronizationContext = false)]
    internal class PhotoFinishService : IPhotoFinishProcessing
    {
        private static ServiceHost host;

        private readonly string printsFolder;

        // session code -> prints per side it expects
        private readonly ConcurrentDictionary<string, int> sessions = new ConcurrentDictionary<string, int>();

        private PhotoFinishService(string printsFolder)
        {
            this.printsFolder = printsFolder;
        }

        internal static void Start(string[] args)
        {
            var folder = Program.Arg(args, "--prints", Path.Combine(Path.GetTempPath(), "ZensaZaPrints"));
            var port = Program.Arg(args, "--print-port", "8732");
            // Prints come as JPEGs inside the SOAP message, so the limits are those of the
            // program's binding (App.config); exact host name matching keeps the listener on
            // 127.0.0.1.
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = 67108864, MaxBufferSize = 67108864, HostNameComparisonMode = HostNameComparisonMode.Exact };
            binding.ReaderQuotas.MaxArrayLength = 67108864;
            host = new ServiceHost(new PhotoFinishService(folder));
            host.AddServiceEndpoint(typeof(IPhotoFinishProcessing), binding, "http://127.0.0.1:" + port + "/PhotoFinishProcessing");
            host.Open();
        }

        internal static void Stop()
        {
            host.Close();
        }

        public PhotoInfo[] GetPhotosInfo(int vendorId, int affiliateID)
        {
            return (from line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "prints.txt"))
                    let f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                    where f.Length == 3 && !f[0].StartsWith("#")
                    select new PhotoInfo {
                        Width = int.Parse(f[0]),
                        Height = int.Parse(f[1]),
                        Price = decimal.Parse(f[2], CultureInfo.InvariantCulture)
                    }).ToArray();
        }

        public FinishType[] GetFinishTypes(int vendorId, int affiliateID)
        {
            return (FinishType[])Enum.GetValues(typeof(FinishType));
        }

        /// <summary>
        /// The program sends the prints per side of its square tiling as the count
        /// (ExportHelper.UploadImages passes its sections), so the session expects count x count
        /// prints. The order (e-mail, count, print size) is written into the session folder.
        /// </summary>
        public string GetUploadSessionCode(string emailAddress, int expectedPhotoCount, int photoWidth, int photoHeight)
        {
            var code = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
            var folder = Directory.CreateDirectory(Path.Combine(printsFolder, code)).FullName;
            File.WriteAllText(Path.Combine(folder, "order.txt"), string.Format("{0}\n{1}\n{2} {3}\n", emailAddress, expectedPhotoCount, photoWidth, photoHeight));
            sessions[code] = expectedPhotoCount;
            return code;
        }

        public bool UploadImage(string sessionCode, int xPosition, int yPosition, byte[] image)
        {
            if (!sessions.ContainsKey(sessionCode)) return false;
            File.WriteAllBytes(Path.Combine(printsFolder, sessionCode, string.Format("{0}_{1}.jpg", xPosition, yPosition)), image);
            return true;
        }

        /// <summary>
        /// Succeeds when every print of the session's tiling has arrived.
        /// </summary>
        public bool FinishUpload(string sessionCode)
        {
            int count;
            if (!sessions.TryGetValue(sessionCode, out count)) return false;
            for (var x = 0; x < count; x++)
                for (var y = 0; y < count; y++)
                    if (!File.Exists(Path.Combine(printsFolder, sessionCode, string.Format("{0}_{1}.jpg", x, y)))) return false;
            return true;
        }
    }
}
