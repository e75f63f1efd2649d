<%@ WebService Language="C#" Class="WebService1.Service1" %>
