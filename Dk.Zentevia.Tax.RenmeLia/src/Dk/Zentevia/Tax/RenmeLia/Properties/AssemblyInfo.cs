// log4net reads its configuration from RenmeLia.exe.config (App.config).
[assembly: log4net.Config.XmlConfigurator]
