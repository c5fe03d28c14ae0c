/*
 * Shows a country's resources, each with a name, an image and production and usage in millions.
 * Rows are inflated from adapter_resource and filled from Country_Resources entries. The binding
 * is wrapped in a catch for RealmClosedException. If a Realm object can no longer be read, the row
 * keeps whatever was set before the exception.
 */
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using static Pandemic_Leader.Helpers.Game;
using System;
using System.Collections.Generic;

namespace Pandemic_Leader.Helpers
{
    class Adapter_Resources : RecyclerView.Adapter
    {
        List<Country_Resources> items;

        public Adapter_Resources(List<Country_Resources> _items)
        {
            items = _items;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.adapter_resource, parent, false);
            var vh = new Adapter_ResourcesViewHolder(itemView);

            return vh;
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var item = items[position];
            var holder = viewHolder as Adapter_ResourcesViewHolder;
            try
            {
                holder.t_resource_name.Text = item.Name;
                holder.i_resource_image.SetImageResource(item.Image);
                // When State is false, a dash replaces the number. D2 pads to two digits, so a
                // Production of 5 shows as "05 M".
                holder.t_resource_production.Text = item.State ? item.Production.ToString("D2") + " M" : "-";
                // Usage is shown without its sign, so a Usage of -12 shows as "12 M".
                holder.t_resource_usage.Text = item.State ? Math.Abs(item.Usage).ToString("D2") + " M" : "-";
            }
            catch (Realms.Exceptions.RealmClosedException) { }
        }
        public override int ItemCount => items.Count;
    }

    public class Adapter_ResourcesViewHolder : RecyclerView.ViewHolder
    {
        public TextView t_resource_name;
        public ImageView i_resource_image;
        public TextView t_resource_production;
        public TextView t_resource_usage;

        public Adapter_ResourcesViewHolder(View itemView) : base(itemView)
        {
            t_resource_name = itemView.FindViewById<TextView>(Resource.Id.t_resource_name);
            i_resource_image = itemView.FindViewById<ImageView>(Resource.Id.i_resource_image);
            t_resource_production = itemView.FindViewById<TextView>(Resource.Id.t_resource_production);
            t_resource_usage = itemView.FindViewById<TextView>(Resource.Id.t_resource_usage);
        }
    }
}
