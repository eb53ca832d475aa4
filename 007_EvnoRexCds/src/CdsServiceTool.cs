/*
 * Builds ready-to-use client objects for the CDS services. Each factory method asks ServiceUrlFor
 * for the service's address. ServiceUrlFor passes the enum member's name to
 * EndPoint.GetUrlStringForService. The method then creates a new SyteLio client with that URL and
 * copies the endpoint's credentials onto it. No state is kept between calls: every call returns a
 * fresh client, built only from the EndPoint passed in, whose Url, AccountID, UserName and
 * Password must be set first.
 */
using System.Net;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using SyteLio;

namespace EvnoRex.Cds
{
    /// <summary>
    /// All members are static, so callers use the factories without creating an instance.
    /// </summary>
    public class CdsServiceTool
    {
        /** Service Names array */
        public enum ServiceNames { AuthorControl, AuthorSet, ClinicSet, CustomerSet, DepartmentSet,
                                /// <summary>
                                /// The member names of this enum are sent verbatim as the last path
                                /// segment of each service URL, so renaming a member changes the
                                /// address it reaches.
                                /// </summary>
                                DocumentModelRepository, DocumentRepository,
                                FacilitySet, InteractiveDictation, JobControl,
                                LiveJobControl, MediaRepository, NormalTextRepository, RelatedEntitySet,
                                ServiceCatalog, StatisticsRegistry, SystemInfo, TranscriberSet,
                                UserManager, Vocabulary};

        /// <summary>
        /// Turns a service name into its full URL through the endpoint. For example, with Url
        /// "base/" and no AccountID, JobControl becomes "base/services/JobControl". With Url
        /// "host/x" and AccountID "A1" it becomes "host/cds/services/JobControl?ID=A1", because the
        /// part after the last slash is replaced. The call also strips a trailing slash from the
        /// endpoint's Url field itself.
        /// </summary>
        public static string ServiceUrlFor(EndPoint endPoint, ServiceNames service)
        {
            // Enum.ToString yields the member name, so ServiceNames.UserManager gives
            // "UserManager".
            return endPoint.GetUrlStringForService(service.ToString());
        }

        /// <summary>
        /// Named AuthorService but bound to the AuthorControl service entry.
        /// </summary>
        public static WSAuthorControlImplService AuthorService(EndPoint endPoint)
        {
            WSAuthorControlImplService authorControl = new WSAuthorControlImplService(ServiceUrlFor(endPoint, ServiceNames.AuthorControl));
            // EndPoint.Credentials builds a new NetworkCredential from UserName and Password on
            // each read, so later changes to those fields do not reach a client already created.
            authorControl.Credentials = endPoint.Credentials;
            return authorControl;
        }

        public static WSAuthorSetImplService AuthorSet(EndPoint endPoint) 
        {
            // AuthorSet and AuthorControl are separate enum members, so they get separate URL
            // segments and separate clients.
            WSAuthorSetImplService authorSet = new WSAuthorSetImplService(ServiceUrlFor(endPoint, ServiceNames.AuthorSet));
            authorSet.Credentials = endPoint.Credentials;
            return authorSet;
        }

        public static WSClinicSetImplService ClinicSet(EndPoint endPoint)
        {
            WSClinicSetImplService clinicSet = new WSClinicSetImplService(ServiceUrlFor(endPoint, ServiceNames.ClinicSet));
            clinicSet.Credentials = endPoint.Credentials;
            return clinicSet;
        }

        public static WSCustomerSetImplService CustomerSet(EndPoint endPoint)
        {
            WSCustomerSetImplService customerSet = new WSCustomerSetImplService(ServiceUrlFor(endPoint, ServiceNames.CustomerSet));
            customerSet.Credentials = endPoint.Credentials;
            return customerSet;
        }

        public static WSDepartmentSetImplService DepartmentSet(EndPoint endPoint)
        {
            WSDepartmentSetImplService departmentSet = new WSDepartmentSetImplService(ServiceUrlFor(endPoint, ServiceNames.DepartmentSet));
            departmentSet.Credentials = endPoint.Credentials;
            return departmentSet;
        }

        public static WSDocumentModelRepositoryImplService DocumentModelRepository(EndPoint endPoint)
        {
            WSDocumentModelRepositoryImplService documentModelRepository = new WSDocumentModelRepositoryImplService(ServiceUrlFor(endPoint, ServiceNames.DocumentModelRepository));
            documentModelRepository.Credentials = endPoint.Credentials;
            return documentModelRepository;
        }

        public static WSDocumentRepositoryImplService DocumentRepository(EndPoint endPoint)
        {
            WSDocumentRepositoryImplService documentRepository = new WSDocumentRepositoryImplService(ServiceUrlFor(endPoint, ServiceNames.DocumentRepository));
            documentRepository.Credentials = endPoint.Credentials;
            return documentRepository;
        }

        public static WSFacilitySetImplService FacilitySet(EndPoint endPoint)
        {
            WSFacilitySetImplService facilitySet = new WSFacilitySetImplService(ServiceUrlFor(endPoint, ServiceNames.FacilitySet));
            facilitySet.Credentials = endPoint.Credentials;
            return facilitySet;
        }

        /// <summary>
        /// Same steps as the other factories, with the URL held in a local first.
        /// </summary>
        public static WSJobControlImplService JobControl(EndPoint endPoint) 
        {
            string url = ServiceUrlFor(endPoint, ServiceNames.JobControl);
            WSJobControlImplService jobControl = new WSJobControlImplService(url);
            jobControl.Credentials = endPoint.Credentials;
            return jobControl;
        }

        /// <summary>
        /// LiveJobControl and JobControl map to different enum members and so to different URL
        /// paths.
        /// </summary>
        public static WSLiveJobControlImplService LiveJobControl(EndPoint endPoint)
        {
            WSLiveJobControlImplService liveJobControl = new WSLiveJobControlImplService(ServiceUrlFor(endPoint, ServiceNames.LiveJobControl));
            liveJobControl.Credentials = endPoint.Credentials;
            return liveJobControl;
        }

        public static WSMediaRepositoryImplService MediaRepository(EndPoint endPoint)
        {
            WSMediaRepositoryImplService mediaRepository = new WSMediaRepositoryImplService(ServiceUrlFor(endPoint, ServiceNames.MediaRepository));
            mediaRepository.Credentials = endPoint.Credentials;
            return mediaRepository;
        }

        public static WSNormalTextRepositoryImplService NormalTextRepository(EndPoint endPoint)
        {
            WSNormalTextRepositoryImplService normalTextRepository = new WSNormalTextRepositoryImplService(ServiceUrlFor(endPoint, ServiceNames.NormalTextRepository));
            normalTextRepository.Credentials = endPoint.Credentials;
            return normalTextRepository;
        }

        public static WSRelatedEntitySetImplService RelatedEntitySet(EndPoint endPoint)
        {
            WSRelatedEntitySetImplService relatedEntitySet = new WSRelatedEntitySetImplService(ServiceUrlFor(endPoint, ServiceNames.RelatedEntitySet));
            relatedEntitySet.Credentials = endPoint.Credentials;
            return relatedEntitySet;
        }

        public static WSServiceCatalogImplService ServiceCatalog(EndPoint endPoint)
        {
            WSServiceCatalogImplService serviceCatalog = new WSServiceCatalogImplService(ServiceUrlFor(endPoint, ServiceNames.ServiceCatalog));
            serviceCatalog.Credentials = endPoint.Credentials;
            return serviceCatalog;
        }

        public static WSStatisticsRegistryImplService StatisticsRegistry(EndPoint endPoint)
        {
            WSStatisticsRegistryImplService statisticsRegistry = new WSStatisticsRegistryImplService(ServiceUrlFor(endPoint, ServiceNames.StatisticsRegistry));
            statisticsRegistry.Credentials = endPoint.Credentials;
            return statisticsRegistry;
        }

        public static WSSystemInfoImplService SystemInfo(EndPoint endPoint)
        {
            WSSystemInfoImplService systemInfo = new WSSystemInfoImplService(ServiceUrlFor(endPoint, ServiceNames.SystemInfo));
            systemInfo.Credentials = endPoint.Credentials;
            return systemInfo;
        }

        public static WSTranscriberSetImplService TranscriberSet(EndPoint endPoint)
        {
            WSTranscriberSetImplService transcriberSet = new WSTranscriberSetImplService(ServiceUrlFor(endPoint, ServiceNames.TranscriberSet));
            transcriberSet.Credentials = endPoint.Credentials;
            return transcriberSet;
        }

        public static WSUserManagerImplService UserManager(EndPoint endPoint)
        {
            WSUserManagerImplService userManager = new WSUserManagerImplService(ServiceUrlFor(endPoint, ServiceNames.UserManager));
            userManager.Credentials = endPoint.Credentials;
            return userManager;
        }

        /// <summary>
        /// EndPoint.Timeout is not read here; in the shown code only EndPoint.TestConnection copies
        /// it onto a client.
        /// </summary>
        public static WSVocabularyImplService Vocabulary(EndPoint endPoint)
        {
            WSVocabularyImplService vocabulary = new WSVocabularyImplService(ServiceUrlFor(endPoint, ServiceNames.Vocabulary));
            vocabulary.Credentials = endPoint.Credentials;
            return vocabulary;
        }
    }
}
