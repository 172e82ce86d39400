<%@ Application Language="C#" Inherits="ASP.global_asax" ClassName="zentatro_application" %>
