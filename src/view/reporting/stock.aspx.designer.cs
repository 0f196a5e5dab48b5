namespace Garnodex.view.reporting {
    
    
    public partial class stock {
    }
}
