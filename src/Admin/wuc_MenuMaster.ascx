<%@ Control Language="C#" Inherits="Admin_wuc_MenuMaster" %>
<asp:Label ID="lblUserDetails" runat="server" />
<asp:HyperLink ID="lnkaddnonmvpNGO" runat="server" Text="Add non-MVP NGO" />
<asp:HyperLink ID="lnkdonorlist" runat="server" Text="Donor list" />
<asp:HyperLink ID="lnkEventkininformation" runat="server" Text="Event information" />
