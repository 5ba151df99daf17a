namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
    public enum ConnectionType {
        DBConnection = 1,
        WSConnection = 2,
    }
}
