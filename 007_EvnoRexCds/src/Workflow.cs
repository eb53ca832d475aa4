using System.Configuration;
using System.Windows.Forms;
using log4net;
using EvnoRex;

namespace EvnoRex.Cds
{
    /** Provides a hook for the concrete provider objects for all the services provided and consumed by Workflow. */
    public class Workflow
    {
        /// <summary>
        /// Static, so the endpoint is shared across all code in the process.
        /// </summary>
        protected static Workflow _workflow = new Workflow();
        protected static EndPoint _cdsEndpoint;

        protected Login _login;
        protected Reporting _reporting;
        protected Worklists _worklists;
        protected MacroManager _macroManager;
        protected TemplateManager _templateManager;
        protected Visuals _visuals;
        protected Behavior _behavior;
        protected EvnoRex.Cds.Registry.SearchProviderFactory _provider;
        protected WorkflowInformation _systemInfo;

		/// <summary>
		/// The delegate that handles the DisplayError event.
		/// </summary>
		public delegate DialogResult DisplayErrorEventHandler(string messageCode, string message, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton);
		/// <summary>
		/// Occurs when an error is available to be displayed
		/// </summary>
		public event DisplayErrorEventHandler DisplayError;
		/// <summary>
		/// Signal subscribers that an error is available to be displayed.
		/// </summary>
		/// <param name="messageCode">The code for the message (may be an empty string)</param>
		/// <param name="message">The error message</param>
		/// <param name="caption">The title of the message box</param>
		/// <param name="buttons">The message box buttons</param>
		/// <param name="icon">The message box icon</param>
		/// <param name="defaultButton">The default button</param>
		/// <returns></returns>
		public DialogResult OnDisplayError(string messageCode, string message, string caption,
			MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
            // Throws NullReferenceException if no handler is attached; the result of the last
            // handler is returned.
            return DisplayError(messageCode, message, caption, buttons, icon, defaultButton);
		}

		/// <summary>
		/// The delegate that handles the DisplayForm event.
		/// </summary>
		public delegate void DisplayFormEventHandler(Form form);
		/// <summary>
		/// Occurs when a form is available to be displayed.
		/// </summary>
		public event DisplayFormEventHandler DisplayForm;
		/// <summary>
		/// Signal subscribers that a form is available to be displayed.
		/// </summary>
		/// <param name="form">The form</param>
		public void OnDisplayForm(Form form)
		{
			// Throws NullReferenceException when no subscriber is attached.
			DisplayForm(form);
		}

		/// <summary>
		/// Contructs workflow singleton
		/// </summary>
        private Workflow()
        {
        }

		/// <summary>
		/// Returns the singleton Workflow object
		/// </summary>
		/// <returns></returns>
        public static Workflow Instance
        {
            get
            {
                // Created with the class, so threads reading it first at the same time get the
                // same instance.
                if (_workflow == null)
                {
                    _workflow = new Workflow();
                }
                return (_workflow);
            }
        }

		// endpoint
		/// <summary>
		/// Gets the CDS endpoint.
		/// </summary>
		public virtual EndPoint CdsEndPoint
		{
			get
			{
				return _cdsEndpoint;
			}
			set
			{
				_cdsEndpoint = value;
			}
		}

		/// <summary>
		/// Gets the login service.
		/// </summary>
		public virtual Login Login
		{
			get
			{
				// GetSection returns null for a missing section, so this getter returns null and
				// tries again on the next access.
				if (_login == null) _login = (Login)ConfigurationManager.GetSection("ServiceProvider/Login");
				return _login;
			}
		}

		/// <summary>
		/// Gets the worklists service.
		/// </summary>
		public virtual Worklists Worklists
		{
			get
			{
				if (_worklists == null) _worklists = (Worklists)ConfigurationManager.GetSection("ServiceProvider/Worklists");
				return _worklists;
			}
		}

		/// <summary>
		/// Gets the reporting service.
		/// </summary>
		public virtual Reporting Reporting
		{
			get
			{
				if (_reporting == null) _reporting = (Reporting)ConfigurationManager.GetSection("ServiceProvider/Reporting");
				return _reporting;
			}
		}

		/// <summary>
		/// Gets the macro manager service.
		/// </summary>
		public virtual MacroManager MacroManager
		{
			get
			{
				if (_macroManager == null) _macroManager = (MacroManager)ConfigurationManager.GetSection("ServiceProvider/MacroManager");
				return _macroManager;
			}
		}

		/// <summary>
		/// Gets the template manager service.
		/// </summary>
		public virtual TemplateManager TemplateManager
		{
			get
			{
				if (_templateManager == null) _templateManager = (TemplateManager)ConfigurationManager.GetSection("ServiceProvider/TemplateManager");
				return _templateManager;
			}
		}

		/// <summary>
		/// Gets the MM visuals.
		/// </summary>
		public virtual Visuals Visuals
		{
			get
			{
				if (_visuals == null) _visuals = (Visuals)ConfigurationManager.GetSection("ServiceProvider/Visuals");
				return _visuals;
			}
		}

		/// <summary>
		/// Gets the MM behavior.
		/// </summary>
		public virtual Behavior Behavior
		{
			get
			{
				if (_behavior == null) _behavior = (Behavior)ConfigurationManager.GetSection("ServiceProvider/Behavior");
				return _behavior;
			}
		}

		/// <summary>
		/// Gets the search provider factory
		/// </summary>
		public Registry.SearchProviderFactory SearchProviderFactory
		{
			get
			{
				if (_provider == null)
                    _provider = (Registry.SearchProviderFactory)ConfigurationManager.GetSection("ServiceProvider/SearchProviderFactory");
				return _provider;
			} 
		}

		/// <summary>
		/// Gets the workflow information service
		/// </summary>
		public WorkflowInformation WorkflowInformation
		{
			// Used by SerializableDictionary to resolve type names, so this section must be
			// configured before generic fields holding module types are deserialized.
			get
			{ 
				if (_systemInfo == null)
                    _systemInfo = (WorkflowInformation) ConfigurationManager.GetSection("ServiceProvider/WorkflowInformation");
				return _systemInfo;
			}
		}
    }
}
