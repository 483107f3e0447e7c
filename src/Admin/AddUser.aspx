<%@ Page Language="C#" Inherits="Admin_AddUser" %>
