// Stand-in for native Mars and the C++ standard and boost libraries it is built on: the native
// types that Module1 names only through pointers or as empty values. They carry no data.

namespace MessageQueue
{
    internal struct MessageHandler_t { }
    internal struct MessagePost_t { }
    internal struct MessageTiming { }
    internal struct MessageTitle_t { }
}

namespace mars.app
{
    internal struct Callback { }
}

namespace mars.comm
{
    internal struct ProxyInfo { }
}

namespace mars.stn
{
    internal struct ErrCmdType { }
    internal struct longlink_tracker { }
    internal struct ry { }
    internal struct rz { }
    internal struct sa { }
    internal struct sb { }
    internal struct sc { }
    internal struct sd { }
    internal struct se { }
    internal struct sf { }
    internal struct sg { }
    internal struct sh { }
    internal struct shortlink_tracker { }
}

namespace mars_boost
{
    internal struct any { }
    internal struct bv { internal struct has_fallback_type_ { } }
    internal struct bw { internal struct has_fallback_type_ { } }
    internal struct eb { }
    internal struct ec { }
    internal struct ee { }
    internal struct ef { }
    internal struct eq { }
    internal struct fw { }
    internal struct fx { }
    internal struct fy { }
    internal struct fz { }
    internal struct ga { }
    internal struct gb { }
    internal struct gc { }
    internal struct gd { }
    internal struct ge { }
    internal struct iy { }
    internal struct none_t { internal struct init_tag { } }
}

namespace mars_boost.core
{
    internal struct typeinfo { }
}

namespace mars_boost.detail
{
    internal struct nm { }
    internal struct shared_count { }
    internal struct sp_any_pointer { }
    /// <summary>
    /// Empty here. In boost, sp_counted_base holds the use and weak counts of a shared pointer.
    /// </summary>
    internal struct sp_counted_base { }
}

namespace mars_boost.detail.aligned_storage
{
    internal struct mu { }
}

namespace mars_boost.detail.variant
{
    internal struct apply_visitor_unrolled { }
    internal struct copy_into { }
    internal struct ni { }
    internal struct nj { }
    internal struct nr { }
}

namespace mars_boost.mpl
{
    internal struct bt { }
    internal struct bz { }
    internal struct nh { }
    internal struct nq { }
}

namespace mars_boost.multi_index.detail
{
    internal struct scope_guard_impl_base { }
}

namespace mars_boost.signals2.detail
{
    internal struct foreign_void_shared_ptr { }
    internal struct foreign_void_weak_ptr { }
    internal struct foreign_weak_ptr_impl_base { }
    internal struct trackable_pointee { }
}

namespace msclr.interop.details
{
    internal struct char_buffer { }
}

namespace std
{
    internal struct _Any_tag { }
    internal struct _Container_base0 { }
    internal struct _Container_base12 { }
    internal struct _Iterator_base0 { }
    internal struct _Iterator_base12 { }
    internal struct _Nil { }
    internal struct _One_then_variadic_args_t { }
    internal struct _Really_trivial_ptr_iterator_tag { }
    internal struct _Zero_then_variadic_args_t { }
    internal struct bm { }
    internal struct bn { }
    internal struct bu { }
    internal struct cw { }
    internal struct dj { }
    /// <summary>
    /// Empty here. The C++ std::exception_ptr holds a shared reference to an exception object.
    /// </summary>
    internal struct exception_ptr { }
    internal struct hi { }
    internal struct hu { }
    internal struct hv { }
    internal struct hy { }
    internal struct hz { }
    internal struct ic { internal struct _Bxty { } }
    internal struct ie { internal struct _Bxty { } }
    internal struct ig { }
    internal struct ih { }
    internal struct ij { }
    internal struct il { }
    internal struct jq { }
    internal struct jr { }
    internal struct jt { }
    internal struct jz { }
    internal struct ka { }
    internal struct kb { }
    internal struct kd { }
    internal struct ke { }
    internal struct kw { }
    internal struct kx { }
    internal struct lc { }
    internal struct lf { }
    internal struct li { }
    internal struct lo { }
    internal struct lp { }
    /// <summary>
    /// Has no fields, so C# gives it a size of one byte and pointer arithmetic over std.@string*
    /// moves one byte at a time. The std::string it stands for holds inline storage plus a size and
    /// a capacity.
    /// </summary>
    internal struct @string { }
    internal struct string_vector { }
    internal struct su { }
    internal struct sv { }
    internal struct ts { }
    internal struct tt { }
    internal struct tu { }
    internal struct tv { }
    internal struct tx { }
    internal struct ty { }
    internal struct tz { }
    internal struct ua { }
    internal struct ub { }
    internal struct uc { }
    internal struct ushort_vector { }
    internal struct wstring { }
    internal struct wstring_vector { }
}
