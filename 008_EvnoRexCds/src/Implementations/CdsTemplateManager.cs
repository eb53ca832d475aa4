/*
 * Fetches templates from the CDS DocumentModelRepository web service in two steps. ListTemplates
 * asks the service for the user's available worktypes and wraps each in a Template that carries
 * only a Worktype, with no Content. LoadTemplate must then be called on a chosen template to fetch
 * its document model and fill in Content. Both methods build their own service client from
 * Workflow.Instance.CdsEndPoint, using its URL, credentials and timeout. Category, save and delete
 * operations are not supported and throw.
 */
using System;
using System.Collections.Generic;
using log4net;
using EvnoRex.Cds;
using System.Web.Services.Protocols;
using System.Net;

namespace EvnoRex.Cds.Implementations
{
    public class CdsTemplateManager : TemplateManager
    {
        #region Instance variables

        internal static readonly ILog log = LogManager.GetLogger("MDW");

        #endregion

        public virtual TemplateIterator ListTemplates(List<KeyValuePair<string, string>> categoryValues,
                                       WorkItem workItem, User user)
        {

            try
            {
                EndPoint endPoint = Workflow.Instance.CdsEndPoint;

                //obtain the query end point address.
                string dmrUrl = endPoint.GetUrlStringForService("DocumentModelRepository");
                // A new client is made on each call; no client state is kept between ListTemplates
                // and LoadTemplate.
                SyteLio.WSDocumentModelRepositoryImplService docStyleSrvc = new SyteLio.WSDocumentModelRepositoryImplService(dmrUrl);
                docStyleSrvc.Timeout = endPoint.Timeout;
                docStyleSrvc.Credentials = (ICredentials)endPoint.Credentials;

                //call the DMRepository to obtain the available Worktypes.
                SyteLio.CodedValue[] wtCodedVals = docStyleSrvc.listAvailableWorktypes(SyteLio.ObjectIdTools.construct(user.AuthorProfileId));


                // Convert them to templates
                List<Template> tmplts = new List<Template>();
                // A null array from the service makes this foreach throw; that exception is caught
                // below, logged and thrown again.
                foreach (SyteLio.CodedValue wtCV in wtCodedVals)
                {
                    // Only the worktype code and display name are copied here; Content stays unset
                    // until LoadTemplate runs.
                    Template t = new Template();
                    t.Worktype = new Worktype();
                    t.Worktype.Code = wtCV.code;
                    t.Worktype.Description = wtCV.displayName;

                    tmplts.Add(t);
                }

                TemplateIterator iter = new CdsTemplateIterator(tmplts);

                return iter;
            }
            catch (Exception ex)
            {
                // Every failure is logged under the MDW logger before being passed on to the
                // caller.
                log.Error("Couldn't download document models from CDS:", ex);
                throw ex;
            }
        }

        public virtual void LoadTemplate(ref Template template)
        {
            //get the cds end point stuff
            EndPoint endPoint = Workflow.Instance.CdsEndPoint;
            // The user comes from the current login, not from a parameter, so the model matches
            // whoever is logged in now.
            User user = Workflow.Instance.Login.CurrentUser;

            string dmrUrl = endPoint.GetUrlStringForService("DocumentModelRepository");
            SyteLio.WSDocumentModelRepositoryImplService docStyleSrvc = new SyteLio.WSDocumentModelRepositoryImplService(dmrUrl);
            docStyleSrvc.Credentials = (ICredentials)endPoint.Credentials;
            docStyleSrvc.Timeout = endPoint.Timeout;

            //create the CodedValue equivalent to the wtCode
            SyteLio.CodedValue wtCV = new SyteLio.CodedValue();
            // The code and description set by ListTemplates become the CodedValue the service
            // matches against.
            wtCV.code = template.Worktype.Code;
            wtCV.displayName = template.Worktype.Description;

            SyteLio.ObjectId userID = SyteLio.ObjectIdTools.construct(user.AuthorProfileId);

            // The third argument is passed as null, and the only field taken from the result is
            // its content.
            SyteLio.DocumentModel model = docStyleSrvc.getMatchingCompleteModel(userID, wtCV, null);
            // We've got the content now
            template.Content = model.content;
        }

        public virtual List<string> GetCategoryValues(string category, List<KeyValuePair<string, string>> categoryValues)
        {
            // Each of these members throws NotSupportedException, so callers can use only listing
            // and loading.
            throw new System.NotSupportedException();
        }

        public virtual List<string> GetCategories()
        {
            throw new System.NotSupportedException();
        }

        public virtual void SaveTemplate(Template template)
        {
            throw new System.NotSupportedException();
        }

        public virtual void DeleteTemplate(Template template)
        {
            throw new System.NotSupportedException();
        }

        public event EventHandler TemplatesChangedEvent;
    }
}
