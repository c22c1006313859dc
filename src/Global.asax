<%@ Application Inherits="GridPureAlphabeticalOrder.MvcApplication" Language="C#" %>
