<%@ Page Language="C#" Inherits="Admin_AdminUserMaster" %>
