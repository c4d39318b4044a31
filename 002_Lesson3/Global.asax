<%@ Application Inherits="Lesson3.Global" Language="C#" %>
