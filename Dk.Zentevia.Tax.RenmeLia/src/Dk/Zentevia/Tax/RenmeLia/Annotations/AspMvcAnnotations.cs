using System;

namespace Dk.Zentevia.Tax.RenmeLia.Annotations {
    /// <summary>
    ///   Indicates that a method does not make any observable state changes.
    ///   The same as <c>System.Diagnostics.Contracts.PureAttribute</c>
    /// </summary>
    /// <example><code>
    /// [Pure] private int Multiply(int x, int y) { return x * y; }
    /// public void Foo() {
    ///   const int a = 2, b = 2;
    ///   Multiply(a, b); // Waring: Return value of pure method is not used
    /// }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class PureAttribute : Attribute { }

    /// <summary>
    ///   Indicates that the marked parameter should be evaluated immediately, not lazily.
    /// </summary>
    /// <example><code>
    /// public void Foo(List&lt;String&gt; bar, [InstantHandle] Func&lt;String, String&gt; selector) {
    ///   var q = bar.Select(selector); // Warning
    /// }</code>instant evaluation
    /// </example>
    [AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class InstantHandleAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute. Allows disabling all inspections
    ///   for MVC views within a class or a method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public sealed class AspMvcSupressViewErrorAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute. Indicates that a parameter is a master view.
    ///   If applied to a <see cref="string"/> parameter, Indicates a master view's name or path.
    ///   When applied to a method, sets master view name or path for a view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcMasterAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   - Indicates that a parameter is a model type
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcModelTypeAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC display template.
    ///   If applied to a <see cref="string"/> parameter, Indicates a display template's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC editor template.
    ///   If applied to a <see cref="string"/> parameter, Indicates an editor template's name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a parameter is an MVC template.
    ///   If applied to a <see cref="string"/> parameter, Indicates a template's name (the template must
    ///   be located in folders "DisplayEditor" or "EditorTemplates").
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AspMvcTemplateAttribute : Attribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a parameter is an MVC view.
    ///   If applied to a <see cref="string"/> parameter, Indicates a view's name.
    ///   When applied to a method, sets view name for a view.
    /// </summary>
    /// <example><code>
    /// public ActionResult Foo() {
    ///   // If "Viex" is no a view, warning at #2 will be issued:
    ///   return View(); // #1
    ///   return View("Index"); // #2
    /// }
    /// public ActionResult Bar() {
    ///   return View("About"); // OK
    /// }
    /// public ActionResult Baz() {
    ///   return BazView(); // #3
    /// }
    /// [AspMvcView("Baaz")]
    /// public ActionResult BazView() { ... }
    /// </code></example>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcViewAttribute : PathReferenceAttribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a parameter is an MVC partial view.
    ///   If applied to a <see cref="string"/> parameter, Indicates a partial view's name.
    ///   When applied to a method, sets partial view for a view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
    public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute { }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC action selector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
    public sealed class AspMvcActionSelectorAttribute : Attribute { }
    
    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC master.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcMasterLocationFormatAttribute : Attribute {
        /// <param name="format">Format string for <see cref="Controller.View(string, string)"/> method overload which accepts master view location name</param>
        public AspMvcMasterLocationFormatAttribute(string format) {}       
    }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcViewLocationFormatAttribute : Attribute {
        /// <param name="format">Format string for <see cref="Controller.View(string, string)"/> method overload which accepts view location name</param>
        public AspMvcViewLocationFormatAttribute(string format) {}       
    }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC partial view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute {
        /// <param name="format">Format string for <see cref="Controller.PartialView(string, string)"/> method overload which accepts partial view location name</param>
        public AspMvcPartialViewLocationFormatAttribute(string format) {}       
    }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC area master.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute {
        /// <param name="format">Format string for <see cref="Controller.View(string, string)"/> method overload which accepts master view location name</param>
        public AspMvcAreaMasterLocationFormatAttribute(string format) {}       
    }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC area view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute {
        /// <param name="format">Format string for <see cref="Controller.View(string, string)"/> method overload which accepts view location name</param>
        public AspMvcAreaViewLocationFormatAttribute(string format) {}       
    }

    /// <summary>
    ///   ASP.NET MVC attribute.
    ///   Indicates that a property is an MVC area partial view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute {
        /// <param name="format">Format string for <see cref="Controller.PartialView(string, string)"/> method overload which accepts partial view location name</param>
        public AspMvcAreaPartialViewLocationFormatAttribute(string format) {}       
    }

    /// <summary>
    ///   Indicates that a parameter is a Razor section.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute {}

    /// <summary>
    ///   The base of the attributes that name a path (AspMvcView, AspMvcPartialView).
    /// </summary>
    public class PathReferenceAttribute : Attribute { }
    
}
