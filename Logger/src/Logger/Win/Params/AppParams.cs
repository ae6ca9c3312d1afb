using Framework.Win.Params;

namespace Logger.Win.Params
{
    /// <summary>
    /// Explicit zeros fix the numeric values; new members must not renumber existing ones.
    /// </summary>
    public enum ParamSections { Common = 0 };
    public enum ParamNames { Language = 0 };

    /// <summary>
    /// The program's settings, stored through the controller.
    /// </summary>
    public class AppParams
    {
        private readonly AppParamController _controller;

        public AppParams(AppParamController controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// Culture name, a key of Languages.LanguageDict.
        /// </summary>
        public string Language
        {
            get { return _controller.GetValue((int)ParamSections.Common, (int)ParamNames.Language); }
            set { _controller.SetValue((int)ParamSections.Common, (int)ParamNames.Language, value); }
        }

        public void Save()
        {
            _controller.Save();
        }
    }
}
