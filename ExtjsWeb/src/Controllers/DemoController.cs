/*
 * Keeps users and orders in static in-memory lists and exposes them through controller actions
 * that return JSON. The entity classes treat two instances as equal when their id fields match.
 * This lets Database and SubmitOrder delete a record by building a throwaway instance that holds
 * only the id and passing it to List.Remove. SubmitOrder takes the order header through model
 * binding and its line items as a JSON array in a form field. The other actions return fixed data:
 * province choices, one tree node and a validation failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ExtjsWeb.Controllers;
using Everest.Library.Extjs;
using Everest.Library.Extjs.Tree;
using Everest.Library.Mvc;
using Everest.Library.Json;

namespace ExtjsWeb.Controllers{

    #region Business entity

    //User entity
    public class User{
        public string Name {get; set;}
        public string CardID{get;set;}
        public DateTime Birthday{get;set;}
        public string Photo {get;set;}
        public string Gender { get; set; }
        public string Nation { get; set; }
        public string[] Interest { get; set; }
        public string Introduction { get; set; }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }  

        /// <summary>
        /// Two users are equal when their CardID strings match, and otherwise only when they are
        /// the same instance; Database.DeleteUser depends on this.
        /// </summary>
        public override bool Equals(object obj){
            var user2 = (User)obj;
            if (CardID == user2.CardID)
            {
                return true;
            }
            return base.Equals(obj);
        }
    }

    public class Order{
        public Order()
        {
            OrderDetailsList = new List<OrderDetails>();
        }
      
        public string OrderId { get; set; }

        public string CustomerId { get; set; }

        public DateTime OrderDate { get; set; }

        public IList<OrderDetails> OrderDetailsList { get; set; }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equal when OrderId matches, otherwise by reference, which is how Database.DeleteOrder
        /// finds the stored order.
        /// </summary>
        public override bool Equals(object obj)
        {
            var order = (Order)obj;
            if (OrderId == order.OrderId)
            {
                return true;
            }
            return base.Equals(obj);
        }

        public string Link {
            get {
                return "http://www.google.com";
            }
        }
    }

    public class OrderDetails{
        public int Id { get; set; }
       
        public string OrderId { get; set; }

        public string ProductId { get; set; }

        public float UnitPrice { get; set; }

        public float Quantity { get; set; }

        public string StateType { get; set; }

        public override int GetHashCode() 
        {
            return base.GetHashCode();
        } 

        /// <summary>
        /// Matches details by Id alone, so SubmitOrder can remove a stored detail using an instance
        /// that carries only the Id.
        /// </summary>
        public override bool Equals(object obj)
        {
            var orderDetail = (OrderDetails)obj;
            if (Id ==orderDetail.Id)
            {
                return true;
            }
            return base.Equals(obj);
        } 
    }
    #endregion

    /// <summary>
    /// The static lists are shared by every request and kept in memory until the application domain
    /// unloads.
    /// </summary>
    public class Database{
        /// <summary>
        /// Runs once before first use and seeds order "1" with one detail (Id 1, quantity 2, unit
        /// price 2).
        /// </summary>
        static Database()
        {
            users = new List<User>();
            orders = new List<Order>();
           
            #region init order

            var order = new Order() { OrderId = "1", CustomerId = "DefaultCustomer", OrderDate = DateTime.Now };
            order.OrderDetailsList.Add(new OrderDetails() { Id = 1, OrderId = "1", ProductId = "Product1", Quantity = 2.0f, UnitPrice = 2.0f }); 
            orders.Add(order);

            #endregion
        }

        #region User
        private static IList<User> users = null;

        public static void AddUser(User user){
            users.Add(user);
        }

        public static User[] GetUsers(){
            return users.ToArray();
        }

        public static User[] GetUsers(string name){
            // Exact, case-sensitive match; yields an empty array when no name matches.
            return users.Where(u => u.Name == name).ToArray();
        }

        public static User GetUser(string cardId){
            // Returns null when no user has that CardID.
            return users.Where(u => u.CardID == cardId).FirstOrDefault();
        }

        public static void DeleteUser(string cardId){
            // The throwaway user equals a stored one through CardID, so Remove drops the first
            // stored user with that id and does nothing if none matches.
            var user = new User();
            user.CardID = cardId;
            users.Remove(user);
        }
        #endregion   

        #region Order
        static IList<Order> orders = null;

        public static void AddOrder(Order order)
        {
            orders.Add(order);
        }

        public static Order[] GetOrders()
        {
            return orders.ToArray();
        }

        public static Order GetOrder(string orderId)
        {
            // First throws InvalidOperationException when no order has that id, unlike GetUser,
            // which returns null.
            return orders.Where(o => o.OrderId == orderId).First();
        }

        public static void DeleteOrder(string orderId)
        {
            // Same id-only lookup as DeleteUser, resolved through Order.Equals.
            var order = new Order();
            order.OrderId = orderId;
            orders.Remove(order);
        }
        #endregion
    }

    public class DemoController : EverestControllerBase
    {
        #region User

        public ActionResult Load()
        {
             return new JsonResult() { Data = new ExtJsonReaderObject(Database.GetUsers(), Database.GetUsers().Count()) };
        }

        /// <summary>
        /// The empty prefix binds the plain form fields to user, and the oldData prefix binds
        /// fields such as oldData.CardID to oldUser.
        /// </summary>
        public ActionResult Submit([Bind(Prefix = "")]User user ,[Bind(Prefix="oldData")] User oldUser, bool add,bool closeForm)
        {
            var result = new JsonResultData();
            result.closeForm = closeForm;
            // An edit is a delete by the old CardID followed by an add, so a changed CardID
            // replaces the old record and the edited user moves to the end of the list.
            if (add)
            {
                Database.AddUser(user);
            }
            else
            {
                Database.DeleteUser(oldUser.CardID);
                Database.AddUser(user);
            }

            return Json(result);
        }

        public ActionResult Delete(string OrderId)
        {
            // Removes the order with that id and returns null, which MVC runs as an empty result.
            Database.DeleteOrder(OrderId);
            return null;
        }

        public ActionResult Details(string CardID)
        {   
            // success is true even when no user matches, and data is then null.
            return new JsonResult() { Data = new JsonResultData() { data = Database.GetUser(CardID), success = true } };
        }

        public ActionResult GetProvince()
        {
            List<ComboboxItem> items = new List<ComboboxItem>();
            items.Add(new ComboboxItem("Fujian", "Fujian"));
            items.Add(new ComboboxItem("Guangdong", "Guangdong"));
            items.Add(new ComboboxItem("Beijing", "Beijing"));
            return new JsonResult() { Data = items.ToArray() };
        }
        #endregion   

        #region Tree
        public ActionResult TreeNodeFromDemo()
        {
            IList<IDictionary<string,object>> nodes =new List<IDictionary<string,object>>();
            var node = new TreeNode() { Id = "TreeNodeFromDemo", Text = "TreeNodeFromDemoController", Leaf = true };
            // Only the node's attribute dictionary is sent, inside a one-element array.
            nodes.Add(node.Attributes);

            return new JsonResult() { Data = nodes.ToArray() };
        }

        #endregion   

        #region Order

        public ActionResult GetOrders()
        {
            return new JsonResult() { Data = new ExtJsonReaderObject(Database.GetOrders(), Database.GetOrders().Count()) };
        }

        public ActionResult GetOrder(string OrderId)
        {
            return new JsonResult() { Data = new JsonResultData() { data = Database.GetOrder(OrderId),success =true } };
        }

        public ActionResult SubmitOrder([Bind(Prefix ="")]Order newOrder, [Bind(Prefix="oldData")] Order oldOrder, bool closeForm, bool add)
        {      
            var result = new JsonResultData() { data = null, success = true };
            try
            {
                #region Update order                
                Order order = null;
                if (add)
                {
                    // New orders get a fresh GUID as their id, and any OrderId sent by the form is
                    // ignored.
                    order = new Order();
                    order.OrderId = Guid.NewGuid().ToString();
                    order.CustomerId = newOrder.CustomerId;
                    order.OrderDate = newOrder.OrderDate;
                    // Line items come as a JSON array in the OrderDetailsList form field, not
                    // through model binding.
                    OrderDetails[] details = JSONHelper.DeserializeJSON<OrderDetails[]>(Request.Form["OrderDetailsList"]);
                    foreach (var detail in details)
                    {
                        // Ids follow position, so three incoming details become 1, 2 and 3
                        // whatever Ids the client sent.
                        detail.Id = order.OrderDetailsList.Count() + 1;
                        order.OrderDetailsList.Add(detail);
                    }
                    Database.AddOrder(order);
                } 
                else
                {
                    // Edits the stored instance in place, so later reads see the changes without
                    // saving it back.
                    order = Database.GetOrder(oldOrder.OrderId);
                    order.CustomerId = newOrder.CustomerId;
                    order.OrderDate = newOrder.OrderDate;
                    OrderDetails[] details = JSONHelper.DeserializeJSON<OrderDetails[]>(Request.Form["OrderDetailsList"]);
                    foreach (var item in details)
                    {
                        // With existing Ids 1 and 3, an ADD item gets 4; on an empty list
                        // DefaultIfEmpty supplies 0, so the item gets 1.
                        if (item.StateType == "ADD")
                        {
                            // One more than the highest Id in the order, so no Id repeats after a
                            // deletion.
                            item.Id = order.OrderDetailsList.Select(d => d.Id).DefaultIfEmpty().Max() + 1;
                            order.OrderDetailsList.Add(item);
                        }
                        else if (item.StateType == "DELETE")
                        {
                            // Relies on OrderDetails.Equals comparing Id; an unknown Id removes
                            // nothing.
                            order.OrderDetailsList.Remove(new OrderDetails() { Id = item.Id});
                        }
                        else 
                        {
                            // Any other StateType, null included, is an update; First throws when
                            // no detail has that Id, and items handled before it stay changed.
                            var detail = order.OrderDetailsList.Where(d => d.Id == item.Id).First();
                            detail.Quantity = item.Quantity;
                            detail.UnitPrice = item.UnitPrice;
                            detail.ProductId = item.ProductId;
                        }
                    }
                }

                #endregion

                // When the form stays open, the saved order is returned in GetOrder's shape
                // instead of the plain result.
                if (!closeForm)
                {
                    return GetOrder(order.OrderId);
                }
            }
            catch(Exception e){
                // Any exception, such as an unknown order or detail id, becomes success false with
                // the exception's message.
                result.success = false;
                result.message = e.Message;
            }
            
            return Json(result);
        }
        #endregion

        #region Server Validation
        public ActionResult ServerSideValidation()
        {
            // Always answers with failure and two errors keyed by field name.
            var result = new JsonResultData() { success = false };
            result.AddError("Name", "Invalide name value");
            result.AddError("Checked", "Invalide Checked value");
            return Json(result);
        }
        #endregion
    }
    
}
