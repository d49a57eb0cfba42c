// Stand-in for the Google Maps JavaScript API, which this machine cannot reach: only the members
// that the scripts of PCWebPackage/DefaultU.aspx call. The map is a plain box in Web Mercator
// (256-pixel world at zoom 0) with no tiles; markers, info windows and polygons are plain elements;
// the directions service answers with the great-circle length of each leg and a walking time.
var google = { maps: {} };
(function (maps) {
    var TILE = 256, WALK_SPEED = 1.4; // metres per second

    maps.LatLng = function (lat, lng) {
        this.lat = function () { return Number(lat); };
        this.lng = function () { return Number(lng); };
    };
    maps.MapTypeId = { ROADMAP: 'roadmap' };
    maps.DirectionsStatus = { OK: 'OK' };
    maps.DirectionsTravelMode = { WALKING: 'WALKING' };

    // world pixel coordinates of a LatLng at a zoom level, and back
    function project(latLng, zoom) {
        var size = TILE * Math.pow(2, zoom), sin = Math.sin(latLng.lat() * Math.PI / 180);
        return { x: (latLng.lng() / 360 + 0.5) * size, y: (0.5 - Math.log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * size };
    }
    function unproject(x, y, zoom) {
        var size = TILE * Math.pow(2, zoom), n = Math.PI - 2 * Math.PI * y / size;
        return new maps.LatLng(Math.atan(Math.sinh(n)) * 180 / Math.PI, (x / size - 0.5) * 360);
    }

    maps.Map = function (div, options) {
        var map = this, center = options.center, zoom = options.zoom, listeners = {};
        div.style.position = 'relative';
        div.style.overflow = 'hidden';
        div.style.background = '#e5e3df';
        this.div = div;
        this.getCenter = function () { return center; };
        // pixel offset within the div of a LatLng
        this.toPixel = function (latLng) {
            var c = project(center, zoom), p = project(latLng, zoom);
            return { x: div.clientWidth / 2 + p.x - c.x, y: div.clientHeight / 2 + p.y - c.y };
        };
        this.fromPixel = function (x, y) {
            var c = project(center, zoom);
            return unproject(c.x + x - div.clientWidth / 2, c.y + y - div.clientHeight / 2, zoom);
        };
        this.getBounds = function () {
            return { getSouthWest: function () { return map.fromPixel(0, div.clientHeight); } };
        };
        this.addListener = function (name, handler) { (listeners[name] = listeners[name] || []).push(handler); };
        div.addEventListener('click', function (e) {
            var box = div.getBoundingClientRect(), event = { latLng: map.fromPixel(e.clientX - box.left, e.clientY - box.top) };
            (listeners.click || []).forEach(function (handler) { handler(event); });
        });
    };

    maps.event = {
        addDomListener: function (target, name, handler) {
            if (target instanceof maps.Map) target.addListener(name, handler);
            else target.addEventListener(name, handler);
        }
    };

    // an element on the map at a LatLng; setMap(null) removes it
    function Overlay() { }
    Overlay.prototype.setMap = function (map) {
        if (this.element && this.element.parentNode) this.element.parentNode.removeChild(this.element);
        this.map = map;
        if (map) map.div.appendChild(this.element = this.draw(map));
    };
    function placed(className, map, latLng) {
        var element = document.createElement('div'), p = map.toPixel(latLng);
        element.className = className;
        element.style.cssText = 'position:absolute;left:' + p.x + 'px;top:' + p.y + 'px;';
        return element;
    }

    maps.Marker = function (options) {
        this.position = options.position;
        this.setMap(options.map);
    };
    maps.Marker.prototype = new Overlay();
    maps.Marker.prototype.draw = function (map) {
        var element = placed('gm-marker', map, this.position);
        element.style.cssText += 'width:10px;height:10px;margin:-5px;border-radius:5px;background:#d00;';
        return element;
    };

    maps.InfoWindow = function () { };
    maps.InfoWindow.prototype = new Overlay();
    maps.InfoWindow.prototype.setOptions = function (options) { this.content = options.content; };
    maps.InfoWindow.prototype.open = function (map, marker) {
        this.position = marker.position;
        this.setMap(map);
    };
    maps.InfoWindow.prototype.draw = function (map) {
        var element = placed('gm-infowindow', map, this.position);
        element.style.cssText += 'transform:translate(-50%,-100%);margin-top:-8px;background:#fff;padding:4px;border:1px solid #999;';
        element.textContent = this.content;
        return element;
    };

    maps.Polygon = function (options) { this.options = options; };
    maps.Polygon.prototype = new Overlay();
    maps.Polygon.prototype.draw = function (map) {
        var svg = 'http://www.w3.org/2000/svg', element = document.createElementNS(svg, 'svg'), polygon = document.createElementNS(svg, 'polygon'), o = this.options;
        element.setAttribute('class', 'gm-polygon');
        element.style.cssText = 'position:absolute;left:0;top:0;width:100%;height:100%;pointer-events:none;';
        polygon.setAttribute('points', o.path.map(function (latLng) { var p = map.toPixel(latLng); return p.x + ',' + p.y; }).join(' '));
        polygon.setAttribute('style', 'stroke:' + o.strokeColor + ';stroke-opacity:' + o.strokeOpacity + ';stroke-width:' + o.strokeWeight + ';fill:' + o.fillColor + ';fill-opacity:' + o.fillOpacity);
        element.appendChild(polygon);
        return element;
    };

    // great-circle distance in metres
    function distance(a, b) {
        var r = Math.PI / 180, dLat = (b.lat() - a.lat()) * r, dLng = (b.lng() - a.lng()) * r;
        var h = Math.pow(Math.sin(dLat / 2), 2) + Math.cos(a.lat() * r) * Math.cos(b.lat() * r) * Math.pow(Math.sin(dLng / 2), 2);
        return 2 * 6371000 * Math.asin(Math.sqrt(h));
    }

    maps.DirectionsService = function () { };
    maps.DirectionsService.prototype.route = function (request, callback) {
        var points = [request.origin].concat((request.waypoints || []).map(function (w) { return w.location; }), [request.destination]);
        var legs = [];
        for (var i = 1; i < points.length; i++) {
            var metres = Math.round(distance(points[i - 1], points[i]));
            legs.push({ distance: { value: metres }, duration: { value: Math.round(metres / WALK_SPEED) } });
        }
        setTimeout(function () { callback({ routes: [{ legs: legs }] }, maps.DirectionsStatus.OK); }, 0);
    };

    maps.DirectionsRenderer = function () { };
    maps.DirectionsRenderer.prototype.setMap = function (map) { this.map = map; };
})(google.maps);
