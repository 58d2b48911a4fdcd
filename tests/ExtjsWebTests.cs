/*
 * Runs the web project's controllers in process: each call wraps a fake POST in an HttpContext,
 * executes one action and returns the text written to the response. The Demo tests chain calls on
 * fresh controller instances, so data stored by one call must still be there for the next.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using System.Web.Routing;
using ExtjsWeb.Controllers;
using Xunit;

namespace ExtjsTests
{
    public class ExtjsWebTests
    {
        /// <summary>
        /// A worker request that presents the given string as a url-encoded POST body, so
        /// Request.Form parses it.
        /// </summary>
        private class Post : SimpleWorkerRequest
        {
            private byte[] body;

            public Post(string action, string form, TextWriter output)
                : base("/", AppDomain.CurrentDomain.BaseDirectory, action, "", output)
            {
                body = Encoding.UTF8.GetBytes(form);
            }

            public override string GetHttpVerbName()
            {
                return "POST";
            }

            public override string GetKnownRequestHeader(int index)
            {
                // Only the content type header is answered; any other known header reads as
                // absent.
                return index == HeaderContentType ? "application/x-www-form-urlencoded" : null;
            }

            public override byte[] GetPreloadedEntityBody()
            {
                return body;
            }
        }

        // MVC's own form value provider reads HttpContext.Current, which only an ASP.NET host sets.
        private class FormValues : ValueProviderFactory
        {
            public override IValueProvider GetValueProvider(ControllerContext controllerContext)
            {
                // Invariant culture keeps parsing of posted numbers and dates the same on every
                // machine.
                return new NameValueCollectionValueProvider(controllerContext.HttpContext.Request.Form, CultureInfo.InvariantCulture);
            }
        }

        static ExtjsWebTests()
        {
            // The factory list is static, so clearing it here leaves posted form fields as the
            // only source of action parameters for every test in this process.
            ValueProviderFactories.Factories.Clear();
            ValueProviderFactories.Factories.Add(new FormValues());
        }

        private static string Call(IController controller, string action, string form)
        {
            var output = new StringWriter();
            var context = new HttpContext(new Post(action, form, output));
            var routeData = new RouteData();
            // The controller picks the action method from this route value; no controller value is
            // needed since the instance is given.
            routeData.Values["action"] = action;
            controller.Execute(new RequestContext(new HttpContextWrapper(context), routeData));
            // Flush moves the buffered response into the StringWriter before it is read.
            context.Response.Flush();
            return output.ToString();
        }

        [Fact]
        public void HomeIndexSetsTheMessage()
        {
            Assert.Equal("Welcome to ASP.NET MVC!", ((ViewResult)new HomeController().Index()).ViewData["Message"]);
        }

        [Fact]
        public void UsersAreAddedEditedLoadedAndDetailed()
        {
            // Ann is added as u1, then edited into Jo with CardID u2 through oldData.CardID, so
            // Load should list u2 and no u1.
            Call(new DemoController(), "Submit", "Name=Ann&CardID=u1&add=true&closeForm=true");
            Call(new DemoController(), "Submit", "Name=Jo&CardID=u2&oldData.CardID=u1&add=false&closeForm=true");
            var users = Call(new DemoController(), "Load", "");
            Assert.Contains("\"Name\":\"Jo\",\"CardID\":\"u2\"", users);
            Assert.DoesNotContain("u1", users);
            Assert.Contains("\"success\":true,\"message\":null,\"data\":{\"Name\":\"Jo\"", Call(new DemoController(), "Details", "CardID=u2"));
        }

        [Fact]
        public void ProvincesAndTreeNodes()
        {
            Assert.StartsWith("[{\"Text\":\"Fujian\",\"Value\":\"Fujian\"},", Call(new DemoController(), "GetProvince", ""));
            Assert.Equal("[{\"id\":\"TreeNodeFromDemo\",\"text\":\"TreeNodeFromDemoController\",\"leaf\":true}]", Call(new DemoController(), "TreeNodeFromDemo", ""));
        }

        [Fact]
        public void OrderIsAddedReadAndDeleted()
        {
            Call(new DemoController(), "SubmitOrder", "CustomerId=c2&OrderDetailsList=[{ProductId:'a'},{ProductId:'b'}]&add=true&closeForm=true");
            // The new order's id is not known up front, so it is read from GetOrders by matching
            // customer c2.
            var orderId = Regex.Match(Call(new DemoController(), "GetOrders", ""), "\"OrderId\":\"([^\"]+)\",\"CustomerId\":\"c2\"").Groups[1].Value;
            // The second detail is expected as Id 2 with a null OrderId.
            Assert.Contains("{\"Id\":2,\"OrderId\":null,\"ProductId\":\"b\"", Call(new DemoController(), "GetOrder", "OrderId=" + orderId));
            Call(new DemoController(), "Delete", "OrderId=" + orderId);
            Assert.DoesNotContain(orderId, Call(new DemoController(), "GetOrders", ""));
        }

        [Fact]
        public void EditedOrderGetsNewIdsAfterDeletion()
        {
            // Edits order 1: deletes detail 1, sends detail 2 with product z and adds y and w; the
            // assertions expect z to keep Id 2 and w to get Id 3.
            var order = Call(new DemoController(), "SubmitOrder", "oldData.OrderId=1&CustomerId=c1&add=false&closeForm=false&OrderDetailsList="
                + "[{StateType:'ADD',ProductId:'y'},{Id:1,StateType:'DELETE'},{StateType:'ADD',ProductId:'w'},{Id:2,ProductId:'z'}]");
            Assert.Contains("\"CustomerId\":\"c1\"", order);
            Assert.Contains("[{\"Id\":2,\"OrderId\":null,\"ProductId\":\"z\"", order);
            Assert.Contains("{\"Id\":3,\"OrderId\":null,\"ProductId\":\"w\"", order);
        }

        [Fact]
        public void FailedOrderSaveReportsFailure()
        {
            // An edit of order none is expected to answer success false with a message.
            Assert.Contains("\"success\":false,\"message\":\"", Call(new DemoController(), "SubmitOrder", "oldData.OrderId=none&add=false&closeForm=true&OrderDetailsList=[]"));
        }

        [Fact]
        public void ServerSideValidationReturnsFieldErrors()
        {
            // An empty post is expected to fail with one error per field, serialized in
            // JsonResultData's property order.
            Assert.Equal("{\"success\":false,\"message\":null,\"data\":null,\"closeForm\":false,\"errors\":{\"Name\":\"Invalide name value\",\"Checked\":\"Invalide Checked value\"}}", Call(new DemoController(), "ServerSideValidation", ""));
        }

        [Fact]
        public void AdminGeneratesFormAndGridFromSchemaFolder()
        {
            // Posted with the same schemaName and formType values that FormController.Generate
            // reads, and expected to answer with both panel types for the User schema.
            Assert.StartsWith("new Ext.form.FormPanel({title: \"Users\"", Call(new AdminController(), "Generate", "schemaName=User&formType=Form"));
            Assert.StartsWith("new Ext.grid.GridPanel({title: \"Users\"", Call(new AdminController(), "Generate", "schemaName=User&formType=Grid"));
        }
    }
}
