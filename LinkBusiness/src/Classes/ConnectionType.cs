namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public enum ConnectionType {
        DBConnection = 1,
        WSConnection = 2,
        // Names the GUI uses for the members above.
        LocalDatabaseConnection = DBConnection,
        Database = DBConnection,
        WebserviceConnection = WSConnection,
        Webservice = WSConnection,
    }
}
