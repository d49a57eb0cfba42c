/*
 * Renders a Google Maps page whose behaviour is chosen by a mode string kept in
 * Session["ToolBox"]. The toolbox click handlers store the mode and redirect to the same URL. On
 * the following request Page_Load calls JScriptExec, which picks a branch, loads bus stops through
 * BusStopBL when needed and registers one script block built by InitilizeMap or
 * AddingVirtualRoute. In update-map mode the server pairs stops that lie near each other, the
 * generated script asks the Directions service for walking distances, and the browser posts each
 * result back through the static page method GetDistanceAndTimeTravel. cVirtualRoute carries one
 * such pair with its coordinates already formatted for the script.
 */
using System;
using System.Text;
using System.Globalization;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Linq;
using BusMapProject.BUS.DataTransferObject;
using BusMapProject.BUS.BusinessLogic;

using System.Web.Services;
using System.Web.Services.Protocols;

namespace BusMapProject.BUS.GUI.PCWebPackage
{
    public partial class DefaultU : System.Web.UI.Page
    {
        #region _____________MEMBER_______________
        /// <summary>
        /// Filled only by the lookup branch of JScriptExec and read by InitilizeMap("lookup") to
        /// emit stop coordinates, so it must be loaded before that script is built.
        /// </summary>
        private DataTable dtbBusStop;
        /// <summary>
        /// Receives the error text from BusStopBL in the lookup branch; the update-map branch
        /// declares a local of the same name, which hides this field.
        /// </summary>
        private string strBusStopMessageLog = "";
        #endregion

        #region _____________EVENT_______________
        /// <summary>
        /// Runs on every request, including the GET that follows each toolbox redirect, so the
        /// registered script matches the mode stored in session.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            JScriptExec();
        }

        /// <summary>
        /// Stores the update-map mode and reloads the page so that JScriptExec runs the pairing
        /// pass on the next request.
        /// </summary>
        protected void UpdateMap_Click(object sender, ImageClickEventArgs e)
        {
            Session["ToolBox"] = "updatemap";
            // Page_Load already ran for this postback with the old mode before the click event
            // fired; redirecting to the current absolute URL discards that output, ends this
            // response so nothing after the call runs, and turns the click into a fresh GET that
            // reads the new mode.
            Response.Redirect(System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
        }

        /// <summary>
        /// Stores the lookup mode, which makes the next request load all stops and emit the
        /// circle-search script.
        /// </summary>
        protected void LookUp_Click(object sender, ImageClickEventArgs e)
        {
            Session["ToolBox"] = "lookup";
            Response.Redirect(System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
        }

        /// <summary>
        /// Stores the default mode, giving the plain click-to-mark map on the next request.
        /// </summary>
        protected void Default_Click(object sender, ImageClickEventArgs e)
        {
            Session["ToolBox"] = "default";
            Response.Redirect(System.Web.HttpContext.Current.Request.Url.AbsoluteUri);
        }

        #endregion

        #region _____________METHOD______________

        /// <summary>
        /// Chooses the map script from the session mode. One branch runs per request, and a value
        /// other than lookup, updatemap, default, empty or null registers no script at all.
        /// </summary>
        public void JScriptExec()
        {
            // The as cast yields null when the key is missing or holds a non-string, and null
            // falls through to the default branch.
            string strToolBoxTag = Session["ToolBox"] as string;
            if (strToolBoxTag == "lookup") //for looking up
            {
                // Must run before InitilizeMap("lookup") because that method reads this field to
                // write one coordinate pair per stop.
                dtbBusStop = BusStopBL.LoadBusStopBL(ref strBusStopMessageLog);
                // A null table means the data layer caught an exception and put its message in
                // strBusStopMessageLog; the page then shows that message instead of a map.
                if (dtbBusStop == null)
                {
                    String csname1 = "script";
                    Type cstype = GetType();
                    // JavaScriptStringEncode escapes quotes, backslashes and line breaks so the
                    // message cannot end the single-quoted alert literal early.
                    string strScript = "<script language=javascript>alert('" + HttpUtility.JavaScriptStringEncode(strBusStopMessageLog) + "');</script>";
                    ClientScript.RegisterClientScriptBlock(cstype, csname1, strScript);
                }
                else ClientScript.RegisterClientScriptBlock(this.GetType(), "InitializeMap", InitilizeMap("lookup"));                
            }
            else if(strToolBoxTag == "updatemap") //for updating map
            {
                // Local message holders for this pass; the bus-stop one is separate from the field
                // of the same name.
                string strBusStopMessageLog = "";
                string strUpdateMapMessageLog = "";
                // Holds the latest result of CheckBusStopInLineBL; only the value 1 marks a pair.
                int count = 0;
                // One DTO is reused: each outer iteration overwrites its coordinates before the
                // circle query, while Radius is set to the same value every time.
                UpdateMapDTO UpdateMapDTOObject = new UpdateMapDTO();
                DataTable dtbBusStops = BusStopBL.LoadBusStopBL(ref strBusStopMessageLog);
                if (dtbBusStops == null)
                {
                    // Same alert as the lookup branch; returning here skips both the pairing loop
                    // and the map script, so the page shows only the message.
                    ClientScript.RegisterClientScriptBlock(GetType(), "script", "<script language=javascript>alert('" + HttpUtility.JavaScriptStringEncode(strBusStopMessageLog) + "');</script>");
                    return;
                }
                // Collects cVirtualRoute pairs for AddingVirtualRoute; the ArrayList is untyped,
                // so that method casts each entry back in its foreach.
                ArrayList arrVirtualRoute = new ArrayList();

                // Each stop serves as a circle centre once and every stop returned inside its
                // circle is checked, so two stops near each other can be recorded in both
                // directions.
                foreach (DataRow r in dtbBusStops.Rows)
                {
                    UpdateMapDTOObject.BusStopCoorX = Convert.ToDouble(r[2]).ToString("r", CultureInfo.InvariantCulture);
                    UpdateMapDTOObject.BusStopCoorY = Convert.ToDouble(r[3]).ToString("r", CultureInfo.InvariantCulture);

                    //The virtual route radius is 500 meters
                    UpdateMapDTOObject.Radius = "0.005";

                    //BusStopInCircle
                    DataTable dtbBusStopInCircle = UpdateMapBL.ViewBusStopInCircleBL(ref strUpdateMapMessageLog, UpdateMapDTOObject);
                    
                    //Check to see the bus stop in circle is in the same line
                    //If yes ==> Virtual route else ==> Walking route
                    foreach (DataRow rCircle in dtbBusStopInCircle.Rows)
                    {
                        // Compares the centre stop with the found stop by their column-0
                        // identifiers; only a result of exactly 1 records the pair, and any other
                        // count skips it.
                        count = UpdateMapBL.CheckBusStopInLineBL(ref strUpdateMapMessageLog, r[0].ToString(), rCircle[0].ToString());
                        if (count == 1)
                        {
                            // Stores identifiers and formatted coordinates as strings so
                            // AddingVirtualRoute can splice them straight into JavaScript; begin
                            // is the centre stop, end is the stop found in its circle.
                            arrVirtualRoute.Add(new cVirtualRoute(r[0].ToString(), rCircle[0].ToString(), Convert.ToDouble(r[2]).ToString("r", CultureInfo.InvariantCulture), Convert.ToDouble(r[3]).ToString("r", CultureInfo.InvariantCulture), Convert.ToDouble(rCircle[2]).ToString("r", CultureInfo.InvariantCulture), Convert.ToDouble(rCircle[3]).ToString("r", CultureInfo.InvariantCulture)));
                        }
                    }                    
                }
                // Registered even when no pairs were found; the script then still creates the map
                // and defines calSimulatedRoute with only its empty arrays.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "UpdateMap", AddingVirtualRoute(arrVirtualRoute));
            }
            else if (strToolBoxTag == "" || strToolBoxTag == null || strToolBoxTag == "default")
            {
                // Null, empty and default all give the plain map with click-to-place markers.
                ClientScript.RegisterClientScriptBlock(this.GetType(), "InitializeMap", InitilizeMap("default"));
            }
        }

        /// <summary>
        /// This method is to add the script to the browser
        /// </summary>
        /// <returns> A string of HTML + JavaScript </returns>
        public string AddingVirtualRoute(ArrayList _arrVirtualRoute)
        {
            // Builds one script block: fixed map setup first, then a calSimulatedRoute function
            // with one directions request per pair, then the closing brace and tag appended after
            // the loop.
            StringBuilder strScript = new StringBuilder();
            strScript.Append(@"<script>");
            // Creates the map centred on the fixed coordinates once the window loads, with transit
            // features hidden, and shares directionsService and directionsDisplay with
            // calSimulatedRoute. Nothing in this block calls calSimulatedRoute, so no directions
            // request is sent until that function is invoked.
            strScript.Append(@"
                    var centerLatitude = 10.779622500015304;
                    var centerLongitude = 106.68488502502441;
                    var startZoom = 13;
                    var _map;

                    function OnSuccess(response, userContext, methodName) {
                        
                    }
                    function OnError(error) {
                        alert(error);
                    }

                    function initialize() {
                        //Create a Map
                       
                        var myOptions = 
                        {
                            zoom: 13,
                            center: new google.maps.LatLng(centerLatitude, centerLongitude),
                            mapTypeId: google.maps.MapTypeId.ROADMAP,
                            streetViewControl: false,
                            styles: 
                            [
                                {
                                    featureType: 'transit',
                                    stylers: 
                                    [
                                        { visibility: 'off' }
                                    ]
                                }
                            ]
                        };
                        _map = new google.maps.Map(document.getElementById('mapDiv'), myOptions);
                        
                       
                    }
                    google.maps.event.addDomListener(window, 'load', initialize);  
                    var directionsService = new google.maps.DirectionsService();
                    var directionsDisplay = new google.maps.DirectionsRenderer();
                    
                    function calSimulatedRoute()
                    {
                        directionsDisplay.setMap(_map);
                        var org = [];
		                var des = [];
		                var busstop1 = [];
		                var busstop2 = [];
                ");

            // Index into the JavaScript org and des arrays; entries 0 to n-1 are filled for n
            // pairs.
            int i = 0;
            foreach (cVirtualRoute arr in _arrVirtualRoute)
            {
                // Each request asks for a walking route from the centre stop to the found stop. On
                // success the first leg is converted, for example 1500 meters to 1.5 and 900
                // seconds to 15, and sent as strings to GetDistanceAndTimeTravel through the
                // PageMethods proxy. The server unrolls one block per pair and writes the stop
                // identifiers into each callback as literals, so every asynchronous reply reports
                // its own pair without relying on a shared index.
                strScript.Append(@"
                        org[" + i + @"]= new google.maps.LatLng(" + arr.BusStop_Begin_CoorX + "," + arr.BusStop_Begin_CoorY + @");
                        des[" + i + @"] = new google.maps.LatLng(" + arr.BusStop_End_CoorX + "," + arr.BusStop_End_CoorY + @");
                        request = {
                            origin: org[" + i + @"],
                            destination: des[" + i + @"],
                            travelMode: google.maps.DirectionsTravelMode.WALKING
                        };

                        directionsService.route(request, function (response, status) {
                            if (status == google.maps.DirectionsStatus.OK) {
                                
                                //alert(response.routes[0].legs[0].distance.value/1000 + ' km & ' + response.routes[0].legs[0].duration.value/60 + ' minutes');
                                var distance = response.routes[0].legs[0].distance.value/1000;
                                var time = response.routes[0].legs[0].duration.value/60;
alert('a');
                                PageMethods.GetDistanceAndTimeTravel('" + arr.BusStop_Begin + @"','" + arr.BusStop_End + @"',String(distance),String(time),OnSuccess, OnError);
                            }
                        });
                ");
                i++;
            }
            // Closes calSimulatedRoute, which the header opened and left open for the per-pair
            // statements.
            strScript.Append(@"}");

            strScript.Append(@"</script>");
            return strScript.ToString();
        }

        /// <summary>
        /// This method is to add the script to the browser
        /// </summary>
        /// <returns> A string of HTML + JavaScript </returns>
        public string InitilizeMap(string strToolBox)
        {
            // Starts the block with an opening script tag whatever the mode; only lookup and
            // default add content.
            StringBuilder strScript = new StringBuilder();
            strScript.Append(@"<script>");

            // Lookup mode reads dtbBusStop, so callers must have loaded it and checked it for null
            // first.
            if (strToolBox == "lookup")
            {

                // drawCircle turns a radius in miles into degrees as radius / 3963 * 180/π, widens
                // the longitude half-span by 1/cos(latitude), and places points + 2 vertices at
                // steps of 2π/points so the outline closes. For a 1-mile radius at latitude 10.78
                // that is about 0.014458° of latitude and 0.014717° of longitude. _circleradius is
                // the squared degree distance to vertex 0, which lies due east, so it equals the
                // longitude half-span squared, about 0.0002166. Each draw removes earlier circles
                // first and sets chkDrawLayer, which the zoom handler waits for.
                strScript.Append(@"
                var _map;
                var centerLatitude = 10.779622500015304;
                var centerLongitude = 106.68488502502441;
                var startZoom = 13;
                var _BusCoorX = new Array();
                var _BusCoorY = new Array();
                var _BusCoorIndex=0;
                var pointNum = 64; //64 point to draw a circle
                var _radius = 1; // radius dùng để tính tỷ lệ
                var _offset = 0.0113155;
                var _lat;
                var _lng;
                var _zoomlevel;
                var _deviation = 1; // phương sai khoảng cách từ tâm ra biên của các level
                var chkDrawLayer = 0; //Kiểm tra đã vẽ circle chưa
                var _distanceatlevel13 = 0.087890625; // This is the distance from the center to the left edge in degrees at zoom level 13.
                var _circleradius;  // radius thực
                var d2r = Math.PI / 180;   // degrees to radians: 1 rad = ? độ
                var r2d = 180 / Math.PI;   // radians to degrees: 1 độ = ? rad
                var EarthsRadius = 3963; // 3963 is the radius of the earth in miles
                var _circleArr = [];
                var _markerArr = [];

                function drawCircle(radius, points, lat, lng, map) {

                    var circleLat = (radius / EarthsRadius) * r2d;
                    var circleLng = circleLat / Math.cos(lat * d2r);
                    var mapCordinates = new Array();
                    for (var i = 0; i < (points + 2); i++) {
                        var theta = Math.PI * (i / (points / 2));
                        var vertexLng = lng + (circleLng * Math.cos(theta));
                        var vertexLat = lat + (circleLat * Math.sin(theta));
                        mapCordinates.push(new google.maps.LatLng(vertexLat, vertexLng));
                    }
                    //Tính circle radius
                    _circleradius = (mapCordinates[0].lat() - lat) * (mapCordinates[0].lat() - lat) + (mapCordinates[0].lng() - lng) * (mapCordinates[0].lng() - lng);
                    deleteCircleOverlays();
                    var circle = new google.maps.Polygon({
                        path: mapCordinates,
                        strokeColor: '#6671FA',
                        strokeOpacity: 0.8,
                        strokeWeight: 2,
                        fillColor: '#B5C8EF',
                        fillOpacity: 0.5
                    });
                    circle.setMap(map);
                    _circleArr.push(circle);
                    chkDrawLayer = 1;
                }
                
                function deleteCircleOverlays() {
                    if (_circleArr) {
                        for (i in _circleArr) {
                            _circleArr[i].setMap(null);
                        }
                        _circleArr.length = 0;
                    }
                }

                function deleteMarkerOverlays() {
                    if (_markerArr) {
                        for (i in _markerArr) {
                            _markerArr[i].setMap(null);
                        }
                        _markerArr.length = 0;
                    }
                }

                function loadPoints()
                {");
                // Writes one pair of assignments per stop into loadPoints so the browser has all
                // coordinates without another request; the C# counter and the JavaScript array
                // indexes advance together.
                int i = 0;
                foreach (DataRow r in dtbBusStop.Rows)
                {
                    // Convert.ToString with InvariantCulture keeps a dot decimal separator; the
                    // values are emitted as quoted strings, and the subtraction in
                    // showMarkerWithinCircle converts them to numbers.
                    strScript.Append("_BusCoorX["+i+"]='" + Convert.ToString(r[2], CultureInfo.InvariantCulture) + "';_BusCoorY[" + i +"]='" + Convert.ToString(r[3], CultureInfo.InvariantCulture) + "';");
                    i++;
                }
                // _BusCoorIndex receives the final count, which is the loop bound in
                // showMarkerWithinCircle. A map click scales the radius by _deviation, the
                // centre-to-west longitude span divided by the zoom-13 span: if the span is 0.0439
                // after zooming in, _deviation is about 0.5 and the circle shrinks to 0.5 miles,
                // keeping a similar on-screen size. Markers appear for stops whose squared degree
                // distance from the click is below _circleradius. Once a circle exists, zoom
                // changes redraw it around the last clicked point.
                strScript.Append(@"_BusCoorIndex=" + i + @"
                }

                function showMarkerWithinCircle(pointX,pointY,pointIndex,lat, lon, map, circleradius) {
                    deleteMarkerOverlays();

                    var checkCordinate;
                    for (var i = 0; i < pointIndex; i++) {
                        checkCordinate = (pointX[i] - lat) * (pointX[i] - lat) + (pointY[i] - lon) * (pointY[i] - lon);
                        if (checkCordinate < circleradius) {
                            var newlatlng = new google.maps.LatLng(pointX[i], pointY[i]);
                            var marker = new google.maps.Marker({
                                position: newlatlng,
                                map: map
                            });
                            _markerArr.push(marker);
                        } //end if
                    } //end for

                }

                function initialize() {
                    //Create a Map
                    var myOptions = {
                        zoom: 13,
                        center: new google.maps.LatLng(centerLatitude, centerLongitude),
                        mapTypeId: google.maps.MapTypeId.ROADMAP,
                        streetViewControl: false,
                        styles: [
                        {
                            featureType: 'transit',
                            stylers: [
                            { visibility: 'off' }
                            ]
                        }
                        ]
                    };
                    _map = new google.maps.Map(document.getElementById('mapDiv'), myOptions);
                    loadPoints();
                    //Draw Circle
                   google.maps.event.addDomListener(_map, 'click', function (event) {
                        _lat = event.latLng.lat();
                        _lng = event.latLng.lng();
                        var w = _map.getBounds().getSouthWest().lng(); //Lấy tọa độ lng của vùng biên bản đồ
                        var centerLng = _map.getCenter().lng(); // Lấy tọa độ lng ở giữa của bản đồ
                        var distance = centerLng - w; // Lấy khoảng cách từ giữa --> biên
                        _deviation = distance / _distanceatlevel13; // Tính tỷ lệ từ giữa ra biên
                        //Khi zoom tăng tên thì distance sẽ nhỏ xuống, ng lại tăng lên khi zoom nhỏ xuống
                        //alert(ylevel);

                        drawCircle(_radius * _deviation, pointNum, _lat, _lng, _map);
                        showMarkerWithinCircle(_BusCoorX,_BusCoorY,_BusCoorIndex, _lat, _lng, _map, _circleradius);
                    });

                    //zoom change
                    google.maps.event.addDomListener(_map, 'zoom_changed', function (oldLevel, newLevel) {
                        _zoomlevel = newLevel;
                        if (chkDrawLayer == 1) {
                            var w = _map.getBounds().getSouthWest().lng(); //Lấy tọa độ lng của vùng biên bản đồ
                            var centerLng = _map.getCenter().lng(); // Lấy tọa độ lng ở giữa của bản đồ
                            var distance = centerLng - w; // Lấy khoảng cách từ giữa --> biên
                            _deviation = distance / _distanceatlevel13; // Tính tỷ lệ từ giữa ra biên
                            //Khi zoom tăng tên thì distance sẽ nhỏ xuống, ng lại tăng lên khi zoom nhỏ xuống
                            drawCircle(_radius * _deviation, pointNum, _lat, _lng, _map);
                            showMarkerWithinCircle(_BusCoorX,_BusCoorY,_BusCoorIndex, _lat, _lng, _map, _circleradius);
                        }
                    });
                } //end function

                google.maps.event.addDomListener(window, 'load', initialize);
                    var directionsService = new google.maps.DirectionsService();
                    var directionsDisplay = new google.maps.DirectionsRenderer();
                    function calSimulatedRoute() {
                        directionsDisplay.setMap(_map);
                        var org = new google.maps.LatLng(31.742127, 119.337218);
                        var des = new google.maps.LatLng(33.742221, 119.337318);
                        var wp = [];
                        wp.push({ location: new google.maps.LatLng(32.442149, 119.337218), stopover: true });
                        wp.push({ location: new google.maps.LatLng(32.742250, 119.337329), stopover: true });
                    //    wp[3] = new google.maps.LatLng(32.742250, 119.337329);
                    //    wp[1] = new google.maps.LatLng(32.735347, 119.328485);
                    //    wp[2] = new google.maps.LatLng(32.735350, 119.328490);
                        var request = {
                    //        origin: 'Ca Mau',
                    //        destination: 'Da Nang',
                    //        waypoints: [{ location: 'An Giang' }, { location: 'Vinh Long' }, { location: 'Tay Ninh' }, { location: 'Ho Chi Minh' }, { location: 'Vung Tau' }, { location: 'Lam Dong' }, { location: 'Khanh Hoa' }, { location: 'Gia Lai' }, { location: 'Quang Ngai'}],
                            origin: org,
                            destination: des,
                            waypoints: wp,
                            travelMode: google.maps.DirectionsTravelMode.WALKING
                        };
                        directionsService.route(request, function (response, status) {
                            if (status == google.maps.DirectionsStatus.OK) {

                                //            // Display the distance:


                                //            document.getElementById('distance').innerHTML +=
                                //            response.routes[0].legs[0].distance.value + ' meters';

                                //            // Display the duration:
                                //            document.getElementById('duration').innerHTML +=
                                //            response.routes[0].legs[0].duration.value +' second's;

                    //            directionsDisplay.setDirections(response);
                                alert(response.routes[0].legs[0].distance.value + ' meters & ' + response.routes[0].legs[0].duration.value + ' seconds');
                            }
                        });
                    }  
            ");
            }
            else if (strToolBox == "default")
            {
                // Default mode gives a map where each click adds a marker and opens an info window
                // with fixed text, and earlier markers stay on the map. Its calSimulatedRoute,
                // like the lookup one, requests a walking route through two fixed waypoints and
                // alerts only the first leg's meters and seconds.
                strScript.Append(@"
                    var centerLatitude = 10.779622500015304;
                    var centerLongitude = 106.68488502502441;
                    var startZoom = 13;
                    var _map;
                    function initialize() {
                        //Create a Map
                       
                        var myOptions = 
                        {
                            zoom: 13,
                            center: new google.maps.LatLng(centerLatitude, centerLongitude),
                            mapTypeId: google.maps.MapTypeId.ROADMAP,
                            streetViewControl: false,
                            styles: 
                            [
                                {
                                    featureType: 'transit',
                                    stylers: 
                                    [
                                        { visibility: 'off' }
                                    ]
                                }
                            ]
                        };
                        _map = new google.maps.Map(document.getElementById('mapDiv'), myOptions);
                        
                        //allow the user to click the map to create a marker
                        var marker;
                        google.maps.event.addDomListener(_map, 'click', function (event) {
                                marker = new google.maps.Marker({
                                position: event.latLng,
                                map: _map
                            });
                            var infoWindow = new google.maps.InfoWindow();
                            infoWindow.setOptions({
                                content: 'Test hien thi !'
                            });
                            infoWindow.open(_map,marker);
                        });
                        
                    }
                    google.maps.event.addDomListener(window, 'load', initialize);  
                    var directionsService = new google.maps.DirectionsService();
                    var directionsDisplay = new google.maps.DirectionsRenderer();
                    function calSimulatedRoute() {
                        directionsDisplay.setMap(_map);
                        var org = new google.maps.LatLng(31.742127, 119.337218);
                        var des = new google.maps.LatLng(33.742221, 119.337318);
                        var wp = [];
                        wp.push({ location: new google.maps.LatLng(32.442149, 119.337218), stopover: true });
                        wp.push({ location: new google.maps.LatLng(32.742250, 119.337329), stopover: true });
                    //    wp[3] = new google.maps.LatLng(32.742250, 119.337329);
                    //    wp[1] = new google.maps.LatLng(32.735347, 119.328485);
                    //    wp[2] = new google.maps.LatLng(32.735350, 119.328490);
                        var request = {
                    //        origin: 'Ca Mau',
                    //        destination: 'Da Nang',
                    //        waypoints: [{ location: 'An Giang' }, { location: 'Vinh Long' }, { location: 'Tay Ninh' }, { location: 'Ho Chi Minh' }, { location: 'Vung Tau' }, { location: 'Lam Dong' }, { location: 'Khanh Hoa' }, { location: 'Gia Lai' }, { location: 'Quang Ngai'}],
                            origin: org,
                            destination: des,
                            waypoints: wp,
                            travelMode: google.maps.DirectionsTravelMode.WALKING
                        };
                        directionsService.route(request, function (response, status) {
                            if (status == google.maps.DirectionsStatus.OK) {

                                //            // Display the distance:


                                //            document.getElementById('distance').innerHTML +=
                                //            response.routes[0].legs[0].distance.value + ' meters';

                                //            // Display the duration:
                                //            document.getElementById('duration').innerHTML +=
                                //            response.routes[0].legs[0].duration.value +' second's;

                    //            directionsDisplay.setDirections(response);
                                alert(response.routes[0].legs[0].distance.value + ' meters & ' + response.routes[0].legs[0].duration.value + ' seconds');
                            }
                        });
                    }  
                ");

            }
            
            // The closing tag is appended for every mode, so an unrecognized mode still returns a
            // well-formed empty block.
            strScript.Append(@"</script>");
            return strScript.ToString();
        }
        #endregion  
        
        #region ____________WEB_METHOD_____________
        /// <summary>
        /// Gets the distance and time travel.
        /// </summary>
        /// <param name="BusStopID_Begin">The bus stop ID begin.</param>
        /// <param name="BusStopID_End">The bus stop ID end.</param>
        /// <param name="strDistance">The string distance.</param>
        /// <param name="strTimeTravel">The string time travel.</param>
        [WebMethod]
        public static void GetDistanceAndTimeTravel(string BusStopID_Begin, string BusStopID_End, string strDistance, string strTimeTravel)
        {
            // Static, so it sees no page fields; the PageMethods proxy calls it with the
            // identifiers and the km and minute strings exactly as the browser formatted them, and
            // they are passed on unchanged to UpdateMapBL.CreateWalkingRouteBL.
            UpdateMapBL.CreateWalkingRouteBL(BusStopID_Begin, BusStopID_End, strDistance, strTimeTravel);
        }
        #endregion
    }

    /// <summary>
    /// Holds one stop pair found by the update-map pass: identifiers plus coordinates already
    /// formatted as invariant round-trip strings, which AddingVirtualRoute concatenates into
    /// JavaScript as they are.
    /// </summary>
    public class cVirtualRoute
    {
        #region _____________MEMBER_______________
        private string strBusStop_Begin;
        private string strBusStop_End;

        /// <summary>
        /// X values are passed as the latitude and Y values as the longitude argument of
        /// google.maps.LatLng.
        /// </summary>
        private string strBusStop_Begin_CoorX;
        private string strBusStop_Begin_CoorY;

        private string strBusStop_End_CoorX;
        private string strBusStop_End_CoorY;
        #endregion

        #region ____________PROPERTIES____________

        /// <summary>
        /// Gets or sets the bus stop begin.
        /// </summary>
        /// <value>
        /// The bus stop begin.
        /// </value>
        public string BusStop_Begin
        {
            get { return strBusStop_Begin; }
            set { strBusStop_Begin = value; }
        }

        /// <summary>
        /// Gets or sets the bus stop end.
        /// </summary>
        /// <value>
        /// The bus stop end.
        /// </value>
        public string BusStop_End
        {
            get { return strBusStop_End; }
            set { strBusStop_End = value; }
        }

        /// <summary>
        /// Gets or sets the bus stop begin_ coor X.
        /// </summary>
        /// <value>
        /// The bus stop begin_ coor X.
        /// </value>
        public string BusStop_Begin_CoorX
        {
            get { return strBusStop_Begin_CoorX; }
            set { strBusStop_Begin_CoorX = value; }
        }

        /// <summary>
        /// Gets or sets the bus stop begin_ coor Y.
        /// </summary>
        /// <value>
        /// The bus stop begin_ coor Y.
        /// </value>
        public string BusStop_Begin_CoorY
        {
            get { return strBusStop_Begin_CoorY; }
            set { strBusStop_Begin_CoorY = value; }
        }

        /// <summary>
        /// Gets or sets the bus stop end_ coor X.
        /// </summary>
        /// <value>
        /// The bus stop end_ coor X.
        /// </value>
        public string BusStop_End_CoorX
        {
            get { return strBusStop_End_CoorX; }
            set { strBusStop_End_CoorX = value; }
        }

        /// <summary>
        /// Gets or sets the bus stop end_ coor Y.
        /// </summary>
        /// <value>
        /// The bus stop end_ coor Y.
        /// </value>
        public string BusStop_End_CoorY
        {
            get { return strBusStop_End_CoorY; }
            set { strBusStop_End_CoorY = value; }
        }

        #endregion

        #region _________CONSTRUCTOR_______________

        /// <summary>
        /// Initializes a new instance of the <see cref="cVirtualRoute"/> class.
        /// </summary>
        public cVirtualRoute(string _strBusStop_Begin, string _strBusStop_End, string _strBusStop_Begin_CoorX, string _strBusStop_Begin_CoorY,
                                string _strBusStop_End_CoorX, string _strBusStop_End_CoorY)
        {
            // The constructor takes every value, so an instance built by JScriptExec is complete;
            // the properties can still be changed afterwards.
            this.strBusStop_Begin = _strBusStop_Begin;
            this.strBusStop_End = _strBusStop_End;

            this.strBusStop_Begin_CoorX = _strBusStop_Begin_CoorX;
            this.strBusStop_Begin_CoorY = _strBusStop_Begin_CoorY;

            this.strBusStop_End_CoorX = _strBusStop_End_CoorX;
            this.strBusStop_End_CoorY = _strBusStop_End_CoorY;
        }
        #endregion


    }

}
