<%@ Application Inherits="Garnodex.Global" Language="C#" %>
