using System.Collections.Generic;
using System;
using log4net;
using System.Net;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Web.Services.Protocols;

using EvnoRex.Cds;

namespace EvnoRex.Cds.Implementations
{
   /// <summary>
   /// A CDS implementation of Evnorex's MacroManager.  This implementation forwards calls to the Macro Service
   /// via the Workflow instance.
   /// </summary>
   internal class CdsMacroManager : MacroManager
   {
      #region Instance variables

      internal static readonly ILog log = LogManager.GetLogger("MDW");

      /// <summary>
      /// This is a bit of a hack for version 6455.  This will observe both the shared and unshared folders.  Because before
      /// Evnorex 3.0, the internal field is_admin of the AuthorProfile isn't set correctly.  The first call to ListMacros
      /// will determine if a user is an admin or not and will (always) fill the masterList.  Every subsequent call will
      /// ignore the is_admin flag in favor of the masterList.
      /// </summary>
      private List<Macro> masterList;

      #endregion Instance variables

      #region MacroManager

      /// <summary>
      /// The three folders are queried only on the first call; after that the cached masterList is
      /// returned, so later changes on the server stay unseen for the life of this instance.
      /// </summary>
      public virtual MacroIterator ListMacros(WorkItem workItem, User user)
      {
          if (this.masterList == null)
          {
              SyteLio.ObjectId userid = SyteLio.ObjectIdTools.construct(user.AuthorProfileId);

              List<Macro> list = ListMacros(workItem, userid, false); // Not Shared
              SyteLio.ObjectId sharedid = new SyteLio.ObjectId();
              sharedid.extension = "NormalText";
              sharedid.root = userid.root.Substring(0, userid.root.LastIndexOf('.'));

              // Macros from the NormalText folder are outside the user's own folder, so they are
              // flagged as shared.
              List<Macro> sharedList = ListMacros(workItem, sharedid, true);   // Shared
                foreach (Macro m in sharedList) {
                    list.Add(m);
                }

                //obtain the Shared Lookup Lists of boilerplate
                SyteLio.ObjectId customerid = new SyteLio.ObjectId();
                customerid.extension = "8~MtsoCustomer";
                // The customer folder root drops one more segment. For example, "1.2.3" gives
                // "1.2", so the user's root needs at least two dots or Substring throws.
                customerid.root = sharedid.root.Substring(0, sharedid.root.LastIndexOf('.'));
                List<Macro> customerList = ListMacros(workItem, customerid, true);

                foreach (Macro m in customerList)
                {
                    list.Add(m);
                }

                // masterList is set only after all three lookups succeed; if any call throws,
                // nothing is cached and the next call starts over.
                this.masterList = list;

              // The first call and every later call hand out the same list instance that is cached
              // in masterList.
              return new DefaultMacroIterator(list);
          }
          else
          {
              return new DefaultMacroIterator(this.masterList);
          }

      }

        /// <summary>
        /// For a container/folder logicalId, list all the normals/boilerplate it contains.
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="isShared"></param>
        /// <returns></returns>
        private List<Macro> ListMacros(WorkItem workItem, SyteLio.ObjectId oid, bool isShared)
        {
            List<Macro> ret = new List<Macro>();

            EndPoint endPoint = Workflow.Instance.CdsEndPoint;

            string macroUrl = endPoint.GetUrlStringForService("ServiceCatalog");
            SyteLio.WSServiceCatalogImplService svcCatService = new SyteLio.WSServiceCatalogImplService(macroUrl);
            svcCatService.Credentials = (ICredentials)endPoint.Credentials;

            SyteLio.ObjectId[] oids = svcCatService.listServicesAt("NormalText", oid);

            string normalTextUrl = endPoint.GetUrlStringForService("NormalTextRepository");
            SyteLio.WSNormalTextRepositoryImplService normalService = new SyteLio.WSNormalTextRepositoryImplService(normalTextUrl);
            normalService.Credentials = (ICredentials)Workflow.Instance.CdsEndPoint.Credentials;

            // A null catalog answer gives an empty list instead of an error. Any other service
            // fault still propagates to the caller.
            if (oids == null)
            {
                log.Warn("Normals Service not found at:" + SyteLio.ObjectIdTools.toString(oid) + ".  Returning empty macro list");
                return new List<Macro>();
            }

                foreach (SyteLio.ObjectId tempOid in oids)
                {
                    SyteLio.NormalTextDescriptor[] normalsList = normalService.listContent(tempOid);
                    if (normalsList != null)
                    {
                        foreach (SyteLio.NormalTextDescriptor ntd in normalsList)
                        {
                            // The list returns a NormalsDescriptor that contains all the data we need to show in the
                            // boilerplate list.  However, we don't get the actual content here.  We need to query
                            // an additional time to validate and get the actual content text.
                            SyteLio.NormalText normalText = normalService.getNormalText(ntd.objectId);

                            // Translate to Workflow Macro class and add to list
                            Macro macro = new Macro();
                            macro.Content = normalText.content;
                            macro.Description = normalText.name;
                            macro.IsShared = isShared;
                            macro.Name = normalText.name;
                            ret.Add(macro);
                        }
                    }
                }

            // Returns a new list holding the same Macro objects. Adding to it does not touch ret,
            // but the macros themselves are shared.
            List<Macro> copy = new List<Macro>();
            foreach (Macro m in ret)
            {
                copy.Add(m);
            }
            return copy;
        }

      public virtual void LoadMacro(ref Macro macro)
      {
      }

      public virtual void SaveMacro(Macro macro)
      {
      }

      public virtual void DeleteMacro(Macro macro)
      {
      }

      /// <summary>
      /// This isn't forwarded to the server for now.  Just create the maximum set of available privileges and let
      /// the plugin determine whether or not it should be enabled to the end user.
      /// </summary>
      public virtual MacroUserAbilities[] GetAbilities(User user)
      {
         // Slot 1 is never assigned, so it holds the enum's default (zero) value.
         MacroUserAbilities[] abilities = new MacroUserAbilities[4];
         abilities[0] = MacroUserAbilities.CreateGlobalMacros;
         abilities[2] = MacroUserAbilities.UsePrivateMacros;
         abilities[3] = MacroUserAbilities.UseGlobalMacros;
         return abilities;
      }
      #endregion MacroManager
   }
}
